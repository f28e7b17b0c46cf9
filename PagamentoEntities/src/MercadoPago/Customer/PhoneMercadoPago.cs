/*
 * Holds a phone number split into area code and number, both strings set through guarded setters
 * that call OnPropertyChanged only on an actual change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;
using Newtonsoft;
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.MercadoPago.Customer 
{
    public class PhoneMercadoPago : BaseDomain
    {
        #region [ Properties ]

        private string _area_code;
        public string area_code
        {
            get { return this._area_code; }
            set
            {
                // Both parts are compared ordinally as text with no validation, so empty strings
                // are stored and a change from null to an empty string is reported.
                if (string.Equals(this._area_code, value, StringComparison.Ordinal))
                    return;
                this._area_code = value;
                this.OnPropertyChanged("area_code");
            }
        }

        private string _number;
        public string number
        {
            get { return this._number; }
            set
            {
                if (string.Equals(this._number, value, StringComparison.Ordinal))
                    return;
                this._number = value;
                this.OnPropertyChanged("number");
            }
        }
        #endregion
    }
}
