namespace PagamentoEntities.Entities.BrasPag
{
    /// <summary>
    /// Full order for the payment flow. Pre-order customer and address data supplement the base
    /// fields.
    /// </summary>
    public class PedidoCompletoBrasPag : PedidoBaseBrasPag
    {
        /// <summary>
        /// Nullable, so the order can be described before an id exists.
        /// </summary>
        public int? IdPedido { get; set; }
        /// <summary>
        /// Tipo de frete utilizado no carrinho (Não é retornado na busca da transação na braspag)
        /// </summary>
        public string TypeShipping { get; set; }
        public string PaymentLink { get; set; }
        public string TransactionCode { get; set; }
        public PreOrderCustomer PreOrderCustomer { get; set; }
        public PreOrderAddressDefault PreOrderAddressDefault { get; set; }
        public PreOrderAddressBilling PreOrderAddressBilling { get; set; }
    }
}
