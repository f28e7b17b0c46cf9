namespace PagamentoEntities.Entities.BrasPag
{
    /// <summary>
    /// Links an order id to its gateway payment id.
    /// </summary>
    public class PedidoBrasPagDetalhe
    {
        public int IdPedido { get; set; }
        public string PaymentId { get; set; }
        /// <summary>
        /// Usado por pedidos recorrentes quando o SelectedTime for -1 (recorrente semestral)
        /// </summary>
        public string Url { get; set; }
    }
}
