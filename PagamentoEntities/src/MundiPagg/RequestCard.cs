/*
 * Holds card details, including number, holder name, expiry and cvv, plus a nested
 * RequestBillingAddress. RequestCreditCard and RequestDebitCard both reference this type through
 * their card property. Every setter returns early on an equal value; otherwise it stores the value
 * and calls the inherited OnPropertyChanged with the property name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestCard : BaseDomain
    {
        private string numberField;

        private string holder_nameField;

        /// <summary>
        /// The expiry month and year are plain ints with no range check. Until assigned they are 0,
        /// and nothing here rejects values such as 13 or a two-digit year.
        /// </summary>
        private int exp_monthField;

        private int exp_yearField;

        private string cvvField;

        private RequestBillingAddress billing_addressField;


        public string number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                if (string.Equals(this.numberField, value, System.StringComparison.Ordinal))
                    return;

                this.numberField = value;
                OnPropertyChanged("number");
            }
        }

        public string holder_name
        {
            get
            {
                return this.holder_nameField;
            }
            set
            {
                if (string.Equals(this.holder_nameField, value, System.StringComparison.Ordinal))
                    return;

                this.holder_nameField = value;
                OnPropertyChanged("holder_name");
            }
        }


        public int exp_month
        {
            get
            {
                return this.exp_monthField;
            }
            set
            {
                // int.Equals compares values, so assigning 0 to a new card, or repeating the
                // current month, is skipped without a notification.
                if ((this.exp_monthField.Equals(value)))
                    return;

                this.exp_monthField = value;
                OnPropertyChanged("exp_month");
            }
        }


        public int exp_year
        {
            get
            {
                return this.exp_yearField;
            }
            set
            {
                if ((this.exp_yearField.Equals(value)))
                    return;

                this.exp_yearField = value;
                OnPropertyChanged("exp_year");
            }
        }

        public string cvv
        {
            get
            {
                return this.cvvField;
            }
            set
            {
                if (string.Equals(this.cvvField, value, System.StringComparison.Ordinal))
                    return;

                this.cvvField = value;
                OnPropertyChanged("cvv");
            }
        }

        public RequestBillingAddress billing_address
        {
            get
            {
                return this.billing_addressField;
            }
            set
            {
                // Replacing the address with a different instance notifies under billing_address.
                // Editing fields of the address already held only calls OnPropertyChanged on that
                // RequestBillingAddress object.
                if (object.Equals(this.billing_addressField, value))
                    return;

                this.billing_addressField = value;
                OnPropertyChanged("billing_address");
            }
        }
    }
}
