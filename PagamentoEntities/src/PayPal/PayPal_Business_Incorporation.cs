/*
 * Records where and when a business was incorporated as two text values, each with a setter that
 * notifies through OnPropertyChanged only when the ordinal comparison sees different text.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Business_Incorporation : BaseDomain
	{
        private string _Incorporation_Country_Code;
        public string incorporation_country_code
        {
            get
            {
                return this._Incorporation_Country_Code;
            }
            set
            {
                if (String.Equals(this._Incorporation_Country_Code, value, System.StringComparison.Ordinal))
                    return;
                this._Incorporation_Country_Code = value;
                this.OnPropertyChanged("incorporation_country_code");
            }
        }

        private string _Incorporation_Date;
        public string incorporation_date
        {
            get
            {
                return this._Incorporation_Date;
            }
            set
            {
                // The date is text, not a DateTime, so no parsing or validation happens, and two
                // spellings of one date compare unequal and notify.
                if (String.Equals(this._Incorporation_Date, value, System.StringComparison.Ordinal))
                    return;
                this._Incorporation_Date = value;
                this.OnPropertyChanged("incorporation_date");
            }
        }

    }
}
