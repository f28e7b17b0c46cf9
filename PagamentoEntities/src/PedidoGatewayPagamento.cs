/*
 * Change-notifying record that ties an order (IdPedido) and a vendor user to a gateway by id,
 * alongside TID, NSU and authorization code strings and a registration date. Each setter returns
 * early when the new value equals its backing field. Otherwise it stores the value and calls the
 * inherited OnPropertyChanged with the property's name.
 */
using System;

using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
	public class PedidoGatewayPagamento : BaseDomain
    {
		int _IdPedidoGatewayPagamento;
		public  int IdPedidoGatewayPagamento
		{
			get { return _IdPedidoGatewayPagamento; }
			set 
			{
				if(_IdPedidoGatewayPagamento == value)
				{
					return;
				}
				
				_IdPedidoGatewayPagamento = value;
				OnPropertyChanged("IdPedidoGatewayPagamento");
			}
		}

		int _IdVendedorUsuario;
		public  int IdVendedorUsuario
		{
			get { return _IdVendedorUsuario; }
			set 
			{
				if(_IdVendedorUsuario == value)
				{
					return;
				}
				
				_IdVendedorUsuario = value;
				OnPropertyChanged("IdVendedorUsuario");
			}
		}

		int _IdPedido;
		public  int IdPedido
		{
			get { return _IdPedido; }
			set 
			{
				if(_IdPedido == value)
				{
					return;
				}
				
				_IdPedido = value;
				OnPropertyChanged("IdPedido");
			}
		}

		int _IdGatewayPagamento;
		/// <summary>
		/// Holds only the numeric gateway id; no gateway object is referenced here.
		/// </summary>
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

		string _TID;
		public  string TID
		{
			get { return _TID; }
			set 
			{
				if(string.Equals(_TID , value))
				{
					return;
				}
				
				_TID = value;
				OnPropertyChanged("TID");
			}
		}

		string _NSU;
		public  string NSU
		{
			get { return _NSU; }
			set 
			{
				// NSU is compared ordinally, so values that differ only in padding or letter case
				// count as different and notify.
				if(string.Equals(_NSU , value))
				{
					return;
				}
				
				_NSU = value;
				OnPropertyChanged("NSU");
			}
		}

		string _CodigoAutorizacao;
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

		DateTime _DataCadastro;
		public  DateTime DataCadastro
		{
			get { return _DataCadastro; }
			set 
			{
				// DateTime.Equals compares ticks and ignores Kind, so setting the same instant
				// with a different Kind stores nothing.
				if(DateTime.Equals(_DataCadastro , value))
				{
					return;
				}
				
				_DataCadastro = value;
				OnPropertyChanged("DataCadastro");
			}
		}
    }
}
