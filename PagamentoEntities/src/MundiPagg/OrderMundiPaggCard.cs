/*
 * Holds the card data for one payment item: number, holder name, expiry month and year, and
 * security code. Each is stored exactly as given and announced through OnPropertyChanged when it
 * changes.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class OrderMundiPaggCard : BaseDomain
    {
        /// <summary>
        /// Kept as a string, so leading zeros and any separators the caller includes are preserved
        /// as typed.
        /// </summary>
        private string number;
        private string holderName;
        private int expMonth;
        private int expYear;
        private string cVV;

        public string Number
        {
            get => number;
            set
            {
                if (number == value)
                {
                    return;
                }

                number = value;
                OnPropertyChanged("Number");
            }
        }

        public string HolderName
        {
            get => holderName;
            set
            {
                if (holderName == value)
                {
                    return;
                }

                holderName = value;
                OnPropertyChanged("HolderName");
            }
        }

        /// <summary>
        /// No range check: 0 or 13 is stored like any other month, and ExpYear also takes two- or
        /// four-digit years without telling them apart.
        /// </summary>
        public int ExpMonth
        {
            get => expMonth;
            set
            {
                if (expMonth == value)
                {
                    return;
                }

                expMonth = value;
                OnPropertyChanged("ExpMonth");
            }
        }

        public int ExpYear
        {
            get => expYear;
            set
            {
                if (expYear == value)
                {
                    return;
                }

                expYear = value;
                OnPropertyChanged("ExpYear");
            }
        }

        public string Cvv
        {
            get => cVV;
            set
            {
                if (cVV == value)
                {
                    return;
                }

                cVV = value;
                // The notification uses the property name Cvv rather than the field name cVV,
                // which is what listeners bound to the property expect.
                OnPropertyChanged("Cvv");
            }
        }
    }
}
