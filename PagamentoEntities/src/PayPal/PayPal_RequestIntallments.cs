/*
 * Groups the inputs of an installment request: a financing country code, a transaction amount and
 * a funding instrument. Every setter skips equal values and otherwise stores the value and names
 * the changed property in OnPropertyChanged.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_RequestIntallments : BaseDomain
    {
        string _financing_country_code;
        PayPal_Transaction_Amount _transaction_amount;
        PayPal_Funding_Instrument _funding_instrument;

        public string financing_country_code
        {
            get { return _financing_country_code; }
            // Ordinal comparison is case-sensitive, so replacing "br" with "BR" counts as a change
            // and raises a notification.
            set { if (string.Equals(_financing_country_code, value, StringComparison.Ordinal)) return; _financing_country_code = value; this.OnPropertyChanged("financing_country_code"); }
        }

        public PayPal_Transaction_Amount transaction_amount
        {
            get { return _transaction_amount; }
            // object.Equals treats two nulls as equal, so clearing an already-null amount raises
            // nothing.
            set { if (Equals(_transaction_amount, value)) return; _transaction_amount = value; this.OnPropertyChanged("transaction_amount"); }
        }

        public PayPal_Funding_Instrument funding_instrument
        {
            get { return _funding_instrument; }
            set { if (Equals(_funding_instrument, value)) return; _funding_instrument = value; this.OnPropertyChanged("funding_instrument"); }
        }
    }
}
