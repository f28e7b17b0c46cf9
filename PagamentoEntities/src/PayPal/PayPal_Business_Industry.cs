/*
 * Classifies a business by category, subcategory and an mcc_code, all stored as text. Each setter
 * skips equal values under ordinal comparison, and otherwise stores the value and calls
 * OnPropertyChanged with the property's name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Business_Industry : BaseDomain
	{
        private string _Category;
        public string category
        {
            get
            {
                return this._Category;
            }
            set
            {
                if (String.Equals(this._Category, value, System.StringComparison.Ordinal))
                    return;
                this._Category = value;
                this.OnPropertyChanged("category");
            }
        }

        private string _MCC_Code;
        public string mcc_code
        {
            get
            {
                return this._MCC_Code;
            }
            set
            {
                // Because the code is text, a value with a leading zero and one without are
                // different strings, and a change between them notifies; nothing checks its length
                // or digits.
                if (String.Equals(this._MCC_Code, value, System.StringComparison.Ordinal))
                    return;
                this._MCC_Code = value;
                this.OnPropertyChanged("mcc_code");
            }
        }

        private string _Subcategory;
        public string subcategory
        {
            get
            {
                return this._Subcategory;
            }
            set
            {
                if (String.Equals(this._Subcategory, value, System.StringComparison.Ordinal))
                    return;
                this._Subcategory = value;
                this.OnPropertyChanged("subcategory");
            }
        }

    }
}
