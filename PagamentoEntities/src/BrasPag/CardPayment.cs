using System;

namespace PagamentoEntities.Entities.BrasPag
{
    /// <summary>
    /// Card and installment data for a payment. Every value type is nullable, so an unset field
    /// stays distinguishable from zero or false.
    /// </summary>
    public class CardPayment
    {
        public TypeGateway? TypeGateway { get; set; }
        public string Session { get; set; }
        public string HolderCard { get; set; }
        public DateTime? DateBirthCard { get; set; }
        public string PhoneHolderCard { get; set; }
        public int? QuantityInstallment { get; set; }
        public Decimal? ValueInstallment { get; set; }
        public Decimal? ValueTotalInstallment { get; set; }
        public string CPFHolderCard { get; set; }
        public string TokenCard { get; set; }
        /// <summary>
        /// Tipo de frete utilizado no carrinho (Não é retornado na busca da transação na braspag)
        /// </summary>
        public string TypeShipping { get; set; }
    }
}
