using PagamentoEntities.Entities.BrasPag.Contracts.Enum;
using System;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    /// <summary>
    /// Card for gateway payment requests. It carries either raw card data or a CardToken.
    /// </summary>
    public class Card
    {
        public string CardNumber { get; set; }
        public string Holder { get; set; }
        public string ExpirationDate { get; set; }
        public string SecurityCode { get; set; }
        public bool SaveCard { get; set; }
        /// <summary>
        /// Nullable, so "no token" stays distinct from Guid.Empty.
        /// </summary>
        public Guid? CardToken { get; set; }
        /// <summary>
        /// <para>Only supported by Redecard</para>
        /// <para>With the length limited between 8 and 16 digits</para>
        /// <para>Required if CreditCard.Token exists and:</para>
        /// <para>-The merchant wants to udpate the Card data linked to the Token via the Update stored Card API;</para>
        /// <para>-The merchant wants to link a new Card to the Token</para>
        /// </summary>
        public string Alias { get; set; }
        /// <summary>
        /// <para>The acquirer will automatically detect the brand according to Bin, but you can use this property to</para>
        /// <para>instruct the acquirer to override the autodetected brand.</para>
        /// <para>Ex: “brand”: “Aura”</para>
        /// </summary>
        public BrandEnum Brand { get; set; }
        /// <summary>
        /// Optional address verification data for the card.
        /// </summary>
        public Avs Avs { get; set; }
    }
}
