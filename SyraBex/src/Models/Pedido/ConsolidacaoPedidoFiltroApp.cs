/*
 * Extends the order consolidation filter with a flag for whether a filter is applied and a
 * bindable status list whose items can each mark their own filter as applied.
 */
using PedidoEntities.Filtros;
using PedidoEntities.Resultados;
using System;
using System.Collections.ObjectModel;

namespace SyraBex.Models.Pedido
{
    public class ConsolidacaoPedidoFiltroApp : ConsolidacaoPedidoFiltro
    {
        private bool isFiltroAplicado;
        public bool IsFiltroAplicado
        {
            get
            {
                return isFiltroAplicado;
            }
            set
            {
                if (isFiltroAplicado == value)
                    return;

                isFiltroAplicado = value;
                OnPropertyChanged(nameof(IsFiltroAplicado));
            }
        }

        private ObservableCollection<PedidoStatusQuantidadeApp> statusList = new ObservableCollection<PedidoStatusQuantidadeApp>();
        /// <summary>
        /// new hides the base StatusList, so code holding a ConsolidacaoPedidoFiltro reference
        /// reads the base list, not this one.
        /// </summary>
        public new ObservableCollection<PedidoStatusQuantidadeApp> StatusList
        {
            get
            {
                return statusList;
            }
            set
            {
                // Comparison is by reference, so assigning a different collection with the same
                // items still notifies.
                if (Object.Equals(StatusList, value))
                    return;

                statusList = value;
                OnPropertyChanged(nameof(StatusList));
            }
        }
    }
}
