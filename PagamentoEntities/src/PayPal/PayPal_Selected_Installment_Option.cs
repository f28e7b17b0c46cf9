/*
 * Describes one chosen installment plan: the term, the monthly payment, and a discount given both
 * as a percentage string and as an amount object. Nothing ties the percentage to the amount; each
 * is stored and notified on its own.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Selected_Installment_Option : BaseDomain
    {
        string _term;
        PayPal_Monthly_Payment _monthly_payment;
        /// <summary>
        /// Kept as text, so "5" and "5.0" differ under ordinal comparison. Switching between them
        /// notifies even though the numbers match.
        /// </summary>
        string _discount_percentage;
        PayPal_Discount_Amount _discount_amount;

        public string term
        {
            get { return _term; }
            set { if (string.Equals(_term, value, StringComparison.Ordinal)) return; _term = value; this.OnPropertyChanged("term"); }
        }

        public PayPal_Monthly_Payment monthly_payment
        {
            get { return _monthly_payment; }
            set { if (Equals(_monthly_payment, value)) return; _monthly_payment = value; this.OnPropertyChanged("monthly_payment"); }
        }

        public string discount_percentage
        {
            get { return _discount_percentage; }
            set { if (string.Equals(_discount_percentage, value, StringComparison.Ordinal)) return; _discount_percentage = value; this.OnPropertyChanged("discount_percentage"); }
        }

        public PayPal_Discount_Amount discount_amount
        {
            get { return _discount_amount; }
            set { if (Equals(_discount_amount, value)) return; _discount_amount = value; this.OnPropertyChanged("discount_amount"); }
        }
    }
}
