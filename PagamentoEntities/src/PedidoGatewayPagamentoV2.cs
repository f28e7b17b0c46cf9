/*
 * Records one order's gateway transaction data as notifying BaseDomain properties: three int ids,
 * three strings compared ordinally, and a registration timestamp. Each setter calls
 * OnPropertyChanged with its property's name only when the incoming value differs from the stored
 * one.
 */
using Newtonsoft.Json;
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
	public class PedidoGatewayPagamentoV2 : BaseDomain
	{
		private int _IdPedidoGatewayPagamento;

		private int _IdPedido;

		private int _IdGatewayPagamento;

		/// <summary>
		/// TID, NSU and CodigoAutorizacao are kept as strings, so leading zeros survive and
		/// comparison is exact text, not numeric.
		/// </summary>
		private string _TID;

		private string _NSU;

		private string _CodigoAutorizacao;

		/// <summary>
		/// Defaults to DateTime.MinValue on a new instance; the class never stamps the current time
		/// itself.
		/// </summary>
		private DateTime _DataCadastro;

		public int IdPedidoGatewayPagamento
		{
			get
			{
				return _IdPedidoGatewayPagamento;
			}
			set
			{
				if (_IdPedidoGatewayPagamento != value)
				{
					_IdPedidoGatewayPagamento = value;
					OnPropertyChanged("IdPedidoGatewayPagamento");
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

		public int IdGatewayPagamento
		{
			get
			{
				return _IdGatewayPagamento;
			}
			set
			{
				if (_IdGatewayPagamento != value)
				{
					_IdGatewayPagamento = value;
					OnPropertyChanged("IdGatewayPagamento");
				}
			}
		}

		public string TID
		{
			get
			{
				return _TID;
			}
			set
			{
				if (!string.Equals(_TID, value, StringComparison.Ordinal))
				{
					_TID = value;
					OnPropertyChanged("TID");
				}
			}
		}

		public string NSU
		{
			get
			{
				return _NSU;
			}
			set
			{
				if (!string.Equals(_NSU, value, StringComparison.Ordinal))
				{
					_NSU = value;
					OnPropertyChanged("NSU");
				}
			}
		}

		public string CodigoAutorizacao
		{
			get
			{
				return _CodigoAutorizacao;
			}
			set
			{
				if (!string.Equals(_CodigoAutorizacao, value, StringComparison.Ordinal))
				{
					_CodigoAutorizacao = value;
					OnPropertyChanged("CodigoAutorizacao");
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
				// Compares Ticks only, so the same instant with a different Kind raises no
				// notification.
				if (!DateTime.Equals(_DataCadastro, value))
				{
					_DataCadastro = value;
					OnPropertyChanged("DataCadastro");
				}
			}
		}
	}
}
