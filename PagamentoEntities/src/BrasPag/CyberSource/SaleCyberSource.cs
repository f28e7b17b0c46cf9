/*
 * A full sale record. It extends BaseResponseV3, so HttpStatus and ErrorDataCollection travel with
 * the sale data. It composes the Card, Billing, Shipping, Customer, CartItem, MerchantDefinedData
 * and Invoice types of this namespace, each mapped by JsonProperty.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    [Serializable]
    public class SaleCyberSource : BaseResponseV3
    {        
        /// <summary>
        /// MerchantOrderId and BraspagTransactionId are non-nullable Guids, so an unset value
        /// appears as Guid.Empty rather than null.
        /// </summary>
        [JsonProperty("MerchantOrderId")]
        public Guid MerchantOrderId { get; set; }

        /// <summary>
        /// TotalOrderAmount and TransactionAmount are separate ints, so a transaction amount can
        /// differ from the order total.
        /// </summary>
        [JsonProperty("TotalOrderAmount")]
        public int TotalOrderAmount { get; set; }

        [JsonProperty("TransactionAmount")]
        public int TransactionAmount { get; set; }

        [JsonProperty("Currency")]
        public string Currency { get; set; }

        [JsonProperty("Provider")]
        public string Provider { get; set; }

        [JsonProperty("BraspagTransactionId")]
        public Guid BraspagTransactionId { get; set; }

        [JsonProperty("Tid")]
        public string Tid { get; set; }

        [JsonProperty("Nsu")]
        public int Nsu { get; set; }

        [JsonProperty("AuthorizationCode")]
        public string AuthorizationCode { get; set; }

        /// <summary>
        /// SaleDate is non-nullable; when not set it holds DateTime.MinValue.
        /// </summary>
        [JsonProperty("SaleDate")]
        public DateTime SaleDate { get; set; }

        [JsonProperty("Card")]
        public Card Card { get; set; }

        [JsonProperty("Billing")]
        public Billing Billing { get; set; }

        [JsonProperty("Shipping")]
        public Shipping Shipping { get; set; }

        [JsonProperty("Customer")]
        public Customer Customer { get; set; }

        [JsonProperty("CartItems")]
        public List<CartItem> CartItems { get; set; }

        [JsonProperty("MerchantDefinedData")]
        public List<MerchantDefinedData> MerchantDefinedData { get; set; }

        [JsonProperty("Invoice")]
        public Invoice Invoice { get; set; }
    }
}
