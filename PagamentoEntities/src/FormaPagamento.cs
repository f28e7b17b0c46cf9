/*
 * Change-notifying record whose setters all follow one pattern. Each setter compares the new value
 * with its backing field and returns early when they match. Otherwise it stores the value and
 * calls the inherited OnPropertyChanged with the property's name. Writing the same value twice
 * therefore notifies once, and the order of assignments decides the order of notifications.
 */
using System;

using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
	public class FormaPagamento : BaseDomain
    {
		int _IdFormaPagamento;
		public  int IdFormaPagamento
		{
			get { return _IdFormaPagamento; }
			set 
			{
				if(_IdFormaPagamento == value)
				{
					return;
				}
				
				_IdFormaPagamento = value;
				OnPropertyChanged("IdFormaPagamento");
			}
		}

		string _Nome;
		public  string Nome
		{
			get { return _Nome; }
			set 
			{
				// string.Equals is ordinal and case-sensitive, and null differs from empty, so
				// switching between null and "" stores the new value and notifies.
				if(string.Equals(_Nome , value))
				{
					return;
				}
				
				_Nome = value;
				OnPropertyChanged("Nome");
			}
		}

		int _IdMultiPagamento;
		public  int IdMultiPagamento
		{
			get { return _IdMultiPagamento; }
			set 
			{
				if(_IdMultiPagamento == value)
				{
					return;
				}
				
				_IdMultiPagamento = value;
				OnPropertyChanged("IdMultiPagamento");
			}
		}

		bool _Padrao;
		public  bool Padrao
		{
			get { return _Padrao; }
			set 
			{
				if(_Padrao == value)
				{
					return;
				}
				
				_Padrao = value;
				OnPropertyChanged("Padrao");
			}
		}

		DateTime _DataCadastro;
		public  DateTime DataCadastro
		{
			get { return _DataCadastro; }
			set 
			{
				// DateTime.Equals compares ticks only, so a value that differs just in Kind (UTC
				// versus local) counts as unchanged and is not stored.
				if(DateTime.Equals(_DataCadastro , value))
				{
					return;
				}
				
				_DataCadastro = value;
				OnPropertyChanged("DataCadastro");
			}
		}

		DateTime _DataAlteracao;
		public  DateTime DataAlteracao
		{
			get { return _DataAlteracao; }
			set 
			{
				if(DateTime.Equals(_DataAlteracao , value))
				{
					return;
				}
				
				_DataAlteracao = value;
				OnPropertyChanged("DataAlteracao");
			}
		}
    }
}
