/*
 * Stores one business name with a type label; both setters use ordinal text comparison, return
 * early on equal values including null over null, and otherwise store the text and raise
 * OnPropertyChanged.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Business_Name : BaseDomain
	{
        private string _Business_Name;
        public string business_name
        {
            get
            {
                return this._Business_Name;
            }
            set
            {
                if (String.Equals(this._Business_Name, value, System.StringComparison.Ordinal))
                    return;
                this._Business_Name = value;
                this.OnPropertyChanged("business_name");
            }
        }

        private string _Type;
        public string type
        {
            get
            {
                return this._Type;
            }
            set
            {
                // The type is unrestricted text, so any label, empty or null, is stored as given.
                if (String.Equals(this._Type, value, System.StringComparison.Ordinal))
                    return;
                this._Type = value;
                this.OnPropertyChanged("type");
            }
        }

    }
}
