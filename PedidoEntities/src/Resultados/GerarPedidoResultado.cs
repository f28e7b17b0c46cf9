namespace PedidoEntities.Resultados
{
    /// <summary>
    /// Class GerarPedidoResultado.
    /// </summary>
    public class GerarPedidoResultado
    {
        /// <summary>
        /// Gets or sets the identifier pedido.
        /// </summary>
        /// <value>The identifier pedido.</value>
        public int IdPedido { get; set; }

        /// <summary>
        /// Gets or sets the URL pedido.
        /// </summary>
        /// <value>The URL pedido.</value>
        public string UrlPedido { get; set; }
    }
}
