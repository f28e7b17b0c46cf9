/*
 * Change-notifying record with the shape of GatewayPagamento but no vendor user id: an id, a
 * Required authorization code, three nullable flags and an installment count. Each setter calls
 * the inherited OnPropertyChanged only when the value actually changes.
 */
using System;
using System.ComponentModel.DataAnnotations;

using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
	public class GatewayPagamentoV2 : BaseDomain
    {
		int _IdGatewayPagamento;
		public  int IdGatewayPagamento
		{
			get { return _IdGatewayPagamento; }
			set 
			{
				if(_IdGatewayPagamento == value)
				{
					return;
				}
				
				_IdGatewayPagamento = value;
				OnPropertyChanged("IdGatewayPagamento");
			}
		}

		string _CodigoAutorizacao;
		[Required(ErrorMessage="Código de Autorização do gateway de pagamento é obrigatório")]
		public  string CodigoAutorizacao
		{
			get { return _CodigoAutorizacao; }
			set 
			{
				// The comparison is ordinal and case-sensitive, so a code that differs only in
				// letter case is stored and notified.
				if(string.Equals(_CodigoAutorizacao , value))
				{
					return;
				}
				
				_CodigoAutorizacao = value;
				OnPropertyChanged("CodigoAutorizacao");
			}
		}

		bool? _Ativo;
		public  bool? Ativo
		{
			get { return _Ativo; }
			set 
			{
				if(bool.Equals(_Ativo , value))
				{
					return;
				}
				
				_Ativo = value;
				OnPropertyChanged("Ativo");
			}
		}

		bool? _Homologacao;
		public  bool? Homologacao
		{
			get { return _Homologacao; }
			set 
			{
				// Three states count here: null, true and false. Going from null to false is a
				// change and notifies.
				if(bool.Equals(_Homologacao , value))
				{
					return;
				}
				
				_Homologacao = value;
				OnPropertyChanged("Homologacao");
			}
		}

		bool? _AssumirTaxasParcelas;
		public  bool? AssumirTaxasParcelas
		{
			get { return _AssumirTaxasParcelas; }
			set 
			{
				if(bool.Equals(_AssumirTaxasParcelas , value))
				{
					return;
				}
				
				_AssumirTaxasParcelas = value;
				OnPropertyChanged("AssumirTaxasParcelas");
			}
		}

		int _TotalParcelasSemJuros;
		public  int TotalParcelasSemJuros
		{
			get { return _TotalParcelasSemJuros; }
			set 
			{
				// A repeated count is ignored. Zero or negative counts are stored like any other
				// value.
				if(_TotalParcelasSemJuros == value)
				{
					return;
				}
				
				_TotalParcelasSemJuros = value;
				OnPropertyChanged("TotalParcelasSemJuros");
			}
		}
    }
}
