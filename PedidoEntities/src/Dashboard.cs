/*
 * Collects dashboard counts, paid-order totals and two lists, DashboardItem actions and
 * ProdutoMaisVendido entries, into one BaseDomain object. Scalar setters notify only when the
 * value changes, and list setters notify only when a different list instance is assigned. Nothing
 * is computed internally, and with no constructor both lists stay null until assigned.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class Dashboard : BaseDomain
    {
        private int _produtosCadastrados;
        public int ProdutosCadastrados
        {
            get { return _produtosCadastrados; }
            set
            {
                if (_produtosCadastrados == value)
                    return;

                _produtosCadastrados = value;
                OnPropertyChanged("ProdutosCadastrados");
            }
        }

        private int _clientesCadastrados;
        public int ClientesCadastrados
        {
            get { return _clientesCadastrados; }
            set
            {
                if (_clientesCadastrados == value)
                    return;

                _clientesCadastrados = value;
                OnPropertyChanged("ClientesCadastrados");
            }
        }

        private int _pedidosPagosQuantidade;
        public int PedidosPagosQuantidade
        {
            get { return _pedidosPagosQuantidade; }
            set
            {
                if (_pedidosPagosQuantidade == value)
                    return;

                _pedidosPagosQuantidade = value;
                OnPropertyChanged("PedidosPagosQuantidade");
            }
        }
        
        private int _pedidosEntregue;
        /// <summary>
        /// Stored separately from the paid counts; no relation between delivered and paid orders is
        /// enforced here.
        /// </summary>
        public int PedidosEntregue
        {
            get { return _pedidosEntregue; }
            set
            {
                if (_pedidosEntregue == value)
                    return;

                _pedidosEntregue = value;
                OnPropertyChanged("PedidosEntregue");
            }
        }
        
        private decimal _pedidosPagosValor;
        public decimal PedidosPagosValor
        {
            get { return _pedidosPagosValor; }
            set
            {
                // Numeric decimal comparison: 100.0m replaced by 100.00m is treated as unchanged
                // and keeps the old scale.
                if (decimal.Equals(_pedidosPagosValor, value))
                    return;

                _pedidosPagosValor = value;
                OnPropertyChanged("PedidosPagosValor");
            }
        }

        private decimal _pedidosPagosMedia;
        /// <summary>
        /// Not derived from PedidosPagosValor and PedidosPagosQuantidade; with 3 orders worth 90 in
        /// total, the caller must set 30 itself.
        /// </summary>
        public decimal PedidosPagosMedia
        {
            get { return _pedidosPagosMedia; }
            set
            {
                if (decimal.Equals(_pedidosPagosMedia, value))
                    return;

                _pedidosPagosMedia = value;
                OnPropertyChanged("PedidosPagosMedia");
            }
        }

        private List<DashboardItem> _listaAcao;
        public List<DashboardItem> ListaAcao
        {
            get { return _listaAcao; }
            set
            {
                // Reference comparison: mutating the existing list in place does not notify, so
                // listeners see list changes only when a new list is assigned.
                if (Equals(_listaAcao, value))
                    return;

                _listaAcao = value;
                OnPropertyChanged("ListaAcao");
            }
        }

        private List<ProdutoMaisVendido> _listaProdutosMaisVendidos;
        public List<ProdutoMaisVendido> ListaProdutosMaisVendidos
        {
            get { return _listaProdutosMaisVendidos; }
            set
            {
                if (Equals(_listaProdutosMaisVendidos, value))
                    return;

                _listaProdutosMaisVendidos = value;
                OnPropertyChanged("ListaProdutosMaisVendidos");
            }
        }
    }
}
