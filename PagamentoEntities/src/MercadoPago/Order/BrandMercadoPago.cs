/*
 * Holds one card brand, or boleto, as a value of the nested enum and raises OnPropertyChanged when
 * it changes.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Order
{
    public class BrandMercadoPago : BaseDomain
    {
        public enum BrandMP
        {
            boleto,
            Visa,
            Master,
            /// <summary>
            /// MasterCard is an alias with the same underlying value as Master (2), so switching
            /// between the two names is no change to the setter.
            /// </summary>
            MasterCard = Master,
            Amex,
            Elo,
            Aura,
            Jcb,
            Diners,
            Discover,
            Hipercard,
            Hiper,
            Naranja,
            Nevada,
            Cabal,
            Credz,
            CredSystem,
            Banese
        }

        /// <summary>
        /// Starts as boleto, the enum's zero value, so setting boleto on a new instance raises
        /// nothing.
        /// </summary>
        private BrandMP _bandeira;

        public BrandMP bandeira
        {
            get { return _bandeira; }
            set { if (_bandeira == value) return; _bandeira = value; OnPropertyChanged("bandeira"); }
        }
    }
}
