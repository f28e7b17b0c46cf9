/*
 * Holds one log entry for an order as notifying BaseDomain properties: seller and order ids, a
 * method name, a source and a timestamp. Setters notify only on a real change.
 */
using Newtonsoft.Json;
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
	public class PedidoLog : BaseDomain
	{
		private int _IdVendedorUsuario;

		/// <summary>
		/// Stays DateTime.MinValue until assigned; nothing here sets it automatically.
		/// </summary>
		private DateTime _DataCadastro;

		private string _Metodo;

		private int _IdPedido;

		private string _Source;

		public int IdVendedorUsuario
		{
			get
			{
				return _IdVendedorUsuario;
			}
			set
			{
				if (_IdVendedorUsuario != value)
				{
					_IdVendedorUsuario = value;
					OnPropertyChanged("IdVendedorUsuario");
				}
			}
		}

		public DateTime DataCadastro
		{
			get
			{
				return _DataCadastro;
			}
			set
			{
				// DateTime.Equals ignores Kind, so converting the stored value between Utc and
				// Local without changing its ticks is silent.
				if (!DateTime.Equals(_DataCadastro, value))
				{
					_DataCadastro = value;
					OnPropertyChanged("DataCadastro");
				}
			}
		}

		public string Metodo
		{
			get
			{
				return _Metodo;
			}
			set
			{
				if (!string.Equals(_Metodo, value, StringComparison.Ordinal))
				{
					_Metodo = value;
					OnPropertyChanged("Metodo");
				}
			}
		}

		public int IdPedido
		{
			get
			{
				return _IdPedido;
			}
			set
			{
				if (_IdPedido != value)
				{
					_IdPedido = value;
					OnPropertyChanged("IdPedido");
				}
			}
		}

		public string Source
		{
			get
			{
				return _Source;
			}
			set
			{
				if (!string.Equals(_Source, value, StringComparison.Ordinal))
				{
					_Source = value;
					OnPropertyChanged("Source");
				}
			}
		}
	}
}
