/*
 * Describes one payment against an order as notifying BaseDomain properties: ids, amounts, card
 * brand, installments and a link. Money values are decimals compared by value, strings ordinally
 * and ints with !=, and each setter calls OnPropertyChanged only when the value differs.
 */
using Newtonsoft.Json;
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
	public class PedidoPagamento : BaseDomain
	{
		private int _IdPedidoPagamento;

		private int _IdVendedorUsuario;

		private int _IdPedido;

		private int _IdGatewayPagamento;

		/// <summary>
		/// All three decimals are stored independently; the class never computes one from another.
		/// </summary>
		private decimal _ValorPago;

		private string _Bandeira;

		private int _NumeroParcela;

		/// <summary>
		/// Not derived from ValorTotal and NumeroParcela: with 3 installments and a total of 30.00,
		/// nothing here sets this to 10.00.
		/// </summary>
		private decimal _ValorPacela;

		private decimal _ValorTotal;

		private string _LinkBoleto;

		public int IdPedidoPagamento
		{
			get
			{
				return _IdPedidoPagamento;
			}
			set
			{
				if (_IdPedidoPagamento != value)
				{
					_IdPedidoPagamento = value;
					OnPropertyChanged("IdPedidoPagamento");
				}
			}
		}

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

		public decimal ValorPago
		{
			get
			{
				return _ValorPago;
			}
			set
			{
				// decimal.Equals compares numeric value, not scale, so assigning 10.50m over 10.5m
				// is silent even though the two print differently.
				if (!decimal.Equals(_ValorPago, value))
				{
					_ValorPago = value;
					OnPropertyChanged("ValorPago");
				}
			}
		}

		public string Bandeira
		{
			get
			{
				return _Bandeira;
			}
			set
			{
				if (!string.Equals(_Bandeira, value, StringComparison.Ordinal))
				{
					_Bandeira = value;
					OnPropertyChanged("Bandeira");
				}
			}
		}

		public int NumeroParcela
		{
			get
			{
				return _NumeroParcela;
			}
			set
			{
				// No range check: 0 or a negative count is stored as given.
				if (_NumeroParcela != value)
				{
					_NumeroParcela = value;
					OnPropertyChanged("NumeroParcela");
				}
			}
		}

		public decimal ValorPacela
		{
			get
			{
				return _ValorPacela;
			}
			set
			{
				if (!decimal.Equals(_ValorPacela, value))
				{
					_ValorPacela = value;
					OnPropertyChanged("ValorPacela");
				}
			}
		}

		public decimal ValorTotal
		{
			get
			{
				return _ValorTotal;
			}
			set
			{
				if (!decimal.Equals(_ValorTotal, value))
				{
					_ValorTotal = value;
					OnPropertyChanged("ValorTotal");
				}
			}
		}

		public string LinkBoleto
		{
			get
			{
				return _LinkBoleto;
			}
			set
			{
				// Comparison is ordinal, so a link differing only in letter case is treated as new
				// and notifies.
				if (!string.Equals(_LinkBoleto, value, StringComparison.Ordinal))
				{
					_LinkBoleto = value;
					OnPropertyChanged("LinkBoleto");
				}
			}
		}
	}
}
