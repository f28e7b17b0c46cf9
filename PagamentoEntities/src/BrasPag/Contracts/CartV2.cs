using System.Collections.Generic;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    /// <summary>
    /// Cart sent with a payment. Items may be null when not provided.
    /// </summary>
    public class CartV2
    {
        /// <summary>
        /// Is gift
        /// </summary>
        public bool IsGift { get; set; }
        /// <summary>
        /// Indicates whether your company accepts product returns
        /// </summary>
        public bool ReturnsAccepted { get; set; }
        /// <summary>
        /// Itens list of products.
        /// </summary>
        public List<ItemsProdutoBrasPag> Items { get; set; }
    }
}
