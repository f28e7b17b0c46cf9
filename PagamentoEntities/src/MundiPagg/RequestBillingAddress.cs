/*
 * Carries the text of a billing address and notifies changes field by field. A setter exits early
 * when the new text equals the old one; otherwise it stores the text and passes the property's
 * name to the inherited OnPropertyChanged. RequestCard holds one of these as its billing_address,
 * so edits made here do not pass through RequestCard's setter.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestBillingAddress : BaseDomain
    {
        private string line_1Field;

        private string zip_codeField;

        private string cityField;

        private string stateField;

        private string countryField;

        public string line_1
        {
            get
            {
                return this.line_1Field;
            }
            set
            {
                // Ordinal comparison matches code unit by code unit with no case folding, so
                // changing "sp" to "SP" counts as a change and notifies. Assigning null over null
                // does not notify, and null and the empty string are treated as different values.
                if (string.Equals(this.line_1Field, value, System.StringComparison.Ordinal))
                    return;

                this.line_1Field = value;
                OnPropertyChanged("line_1");
            }
        }

        public string zip_code
        {
            get
            {
                return this.zip_codeField;
            }
            set
            {
                if (string.Equals(this.zip_codeField, value, System.StringComparison.Ordinal))
                    return;

                this.zip_codeField = value;
                OnPropertyChanged("zip_code");
            }
        }

        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                if (string.Equals(this.cityField, value, System.StringComparison.Ordinal))
                    return;

                this.cityField = value;
                OnPropertyChanged("city");
            }
        }

        public string state
        {
            get
            {
                return this.stateField;
            }
            set
            {
                if (string.Equals(this.stateField, value, System.StringComparison.Ordinal))
                    return;

                this.stateField = value;
                OnPropertyChanged("state");
            }
        }

        public string country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                if (string.Equals(this.countryField, value, System.StringComparison.Ordinal))
                    return;

                this.countryField = value;
                // The string must match the property name exactly. A rename that leaves it behind
                // would report a change under a name no property has.
                OnPropertyChanged("country");
            }
        }
    }
}
