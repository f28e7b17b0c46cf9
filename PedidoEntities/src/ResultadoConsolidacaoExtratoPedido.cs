/*
 * Pairs a list of extract rows with the paging state from ConfiguracaoPagina and a filter object.
 * With no constructor, all three start null and must be assigned before use.
 */
using SyraBex.Core.Domain;
using PedidoEntities.Filtros;
using PedidoEntities.Settings;
using System.Collections.Generic;

namespace PedidoEntities
{
    public class ResultadoConsolidacaoExtratoPedido : BaseDomain
    {
        private List<ConsolidacaoExtratoPedido> _extrato;
        private ConfiguracaoPagina _settings;
        private ConsolidacaoPedidoFiltro _filters;

        public List<ConsolidacaoExtratoPedido> Extrato
        {
            get => _extrato;
            set
            {
                // List does not override Equals, so only the same instance counts as unchanged;
                // mutating the stored list in place makes no OnPropertyChanged call.
                if (Equals(_extrato, value)) return;
                _extrato = value;
                OnPropertyChanged("Extrato");
            }
        }

        public ConfiguracaoPagina Settings
        {
            get => _settings;
            set
            {
                if (Equals(_settings, value)) return;
                _settings = value;
                OnPropertyChanged("Settings");
            }
        }

        public ConsolidacaoPedidoFiltro Filters
        {
            get => _filters;
            set
            {
                if (Equals(_filters, value)) return;
                _filters = value;
                OnPropertyChanged("Filters");
            }
        }
    }
}
