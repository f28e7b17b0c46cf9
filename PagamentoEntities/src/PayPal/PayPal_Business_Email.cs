/*
 * Pairs an email address with a type label; each setter returns early when the ordinal text
 * comparison finds no change, and otherwise stores the value and raises OnPropertyChanged.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Business_Email : BaseDomain
	{
        private string _Type;
        public string type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if (String.Equals(this._Type, value, System.StringComparison.Ordinal))
                    return;
                this._Type = value;
                this.OnPropertyChanged("type");
            }
        }

        private string _Email;
        public string email
        {
            get
            {
                return this._Email;
            }
            set
            {
                // No format check is made, and case matters: changing only the letter case of an
                // address counts as a change and notifies.
                if (String.Equals(this._Email, value, System.StringComparison.Ordinal))
                    return;
                this._Email = value;
                this.OnPropertyChanged("email");
            }
        }

    }
}
