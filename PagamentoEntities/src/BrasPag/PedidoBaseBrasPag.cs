namespace PagamentoEntities.Entities.BrasPag
{
    /// <summary>
    /// Shared order data for a card payment. Derived types add identifiers and pre-order customer
    /// data.
    /// </summary>
    public class PedidoBaseBrasPag
    {
        public CardPayment CardPayment { get; set; }
        public int? IdEventList { get; set; }
        public bool? UsefulDay { get; set; }
        public int? DeliveryTime { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Informar o IdSeller quando o storefront for MarketPLace.
        /// </summary>
        public int? IdSeller { get; set; }
        /// <summary>
        /// Descrição/Nome da bandeira
        /// Ex: VISA, MasterCard
        /// </summary>
        public string BrandBank { get; set; }
        /// <summary>
        /// <para>o parametro sera usado na persistencia de pedidos, e sera ultilizado tambem pelo TARM.</para>
        /// <para>O parametro servira como identificador no registro do BrasPag_Order.</para>
        /// </summary>
        public string Hash { get; set; }
        /// <summary>
        /// <para>O parametro sera usado no momento de persistir o pedido na tabela BrasPag_Order.</para>
        /// </summary>
        public int? IdCustomerAddress { get; set; }
        /// <summary>
        /// Código do Parcelamento
        /// </summary>
        public int? IdInstallment { get; set; }
        /// <summary>
        /// Non-nullable, so a brand that was never set reads as 0.
        /// </summary>
        public int IdPaymentBrand { get; set; }
        public string Session { get; set; }
        public string SessionID { get; set; }
        /// <summary>
        /// Non-nullable, so a customer that was never set reads as 0. IdPreOrder is the nullable
        /// alternative.
        /// </summary>
        public int IdCustomer { get; set; }
        /// <summary>
        /// Parametro utilizado nas implementações da Tech.
        /// </summary>
        public int? IdPreOrder { get; set; }

        /// <summary>
        /// Goes with SelectedRecurrentTime, which is only relevant when this is true.
        /// </summary>
        public bool IsRecurrent { get; set; }
        /// <summary>
        /// Tempo escolhido pelo usuario para pagamento recorrente
        /// </summary>
        public int? SelectedRecurrentTime { get; set; }
    }
}
