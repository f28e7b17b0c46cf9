/*
 * Mirrors PedidoPagamento's payment properties without the seller id, each backed by a private
 * field and notifying through OnPropertyChanged only on a real change. Decimals compare by numeric
 * value, strings ordinally, ints with !=.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
	public class PedidoPagamentoV2 : BaseDomain
	{
		private int _IdPedidoPagamento;

		private int _IdPedido;

		private int _IdGatewayPagamento;

		/// <summary>
		/// ValorPago, ValorPacela and ValorTotal are independent fields; nothing here keeps them
		/// consistent with NumeroParcela.
		/// </summary>
		private decimal _ValorPago;

		private string _Bandeira;

		private int _NumeroParcela;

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
				// Value comparison ignores scale: 5.0m and 5.00m are equal, so reassigning either
				// over the other raises nothing.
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
				if (!string.Equals(_Bandeira, value, System.StringComparison.Ordinal))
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
				// Any int is accepted, including 0 and negatives.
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
				// Null and "" are distinct under ordinal comparison, so clearing the link from
				// null to empty still notifies.
				if (!string.Equals(_LinkBoleto, value, System.StringComparison.Ordinal))
				{
					_LinkBoleto = value;
					OnPropertyChanged("LinkBoleto");
				}
			}
		}
	}
}
