/*
 * Change-notifying record that links a vendor user id and an authorization code to nullable Ativo,
 * Homologacao and AssumirTaxasParcelas flags and an installment count. Each setter returns early
 * when the value equals its backing field; otherwise it stores the value and calls the inherited
 * OnPropertyChanged with the property's name. The Required attributes act only where a
 * DataAnnotations validator is run over the object; the setters themselves accept any value.
 */
using System;
using System.ComponentModel.DataAnnotations;

using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
	public class GatewayPagamento : BaseDomain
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

		int _IdVendedorUsuario;
		[Required(ErrorMessage="Id do vendedor é obrigatório")]
		public  int IdVendedorUsuario{
			get{return _IdVendedorUsuario;}
			set{
			    if(_IdVendedorUsuario == value)
			    {
			        return;
			    }
			    _IdVendedorUsuario = value;
			    OnPropertyChanged("IdVendedorUsuario");
			}
		}

		string _CodigoAutorizacao;
		/// <summary>
		/// With default settings Required rejects a null, empty or whitespace-only
		/// CodigoAutorizacao.
		/// </summary>
		[Required(ErrorMessage="Código de Autorização do gateway de pagamento é obrigatório")]
		public  string CodigoAutorizacao
		{
			get { return _CodigoAutorizacao; }
			set 
			{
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
				// bool.Equals here resolves to object.Equals on boxed values. Null equals null,
				// but null and false differ, so moving between them stores the new value and
				// notifies.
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
