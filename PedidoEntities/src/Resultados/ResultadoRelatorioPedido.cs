/*
 * Bundles the Filters used, the RelatorioPedidos rows and page Settings into one plain container
 * with no change notification.
 */
using PedidoEntities.Filtros;
using PedidoEntities.Settings;
using System.Collections.Generic;

namespace PedidoEntities.Resultados
{
    public class ResultadoRelatorioPedido
    {
        public RelatorioPedidoFiltro Filters { get; set; }
        public List<RelatorioPedido> RelatorioPedidos { get; set; }
        public ConfiguracaoPagina Settings { get; set; }
    }
}
