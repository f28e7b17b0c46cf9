/*
 * Plain report row without change notification; IdStatusPedido holds a StatusPedido value, while
 * StatusPedido holds separately assigned text.
 */
using System;

namespace PedidoEntities
{
    public class RelatorioPedido
    {
        public int IdPedido { get; set; }
        public DateTime DataHora { get; set; }
        public string Cliente { get; set; }        
        public decimal Valor { get; set; }
        public StatusPedido IdStatusPedido { get; set; }
        public string StatusPedido { get; set; }
        public string FormaPagamento { get; set; }
    }
}
