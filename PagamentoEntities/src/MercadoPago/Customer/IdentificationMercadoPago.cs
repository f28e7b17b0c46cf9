/*
 * Pairs an identification type with its number, both strings that raise OnPropertyChanged only
 * when an assignment changes them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;
using Newtonsoft;
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.MercadoPago.Customer 
{
    public class IdentificationMercadoPago : BaseDomain
    {
        #region [ Properties ]
        private string _type;
        public string type
        {
            get { return this._type; }
            set
            {
                if (string.Equals(this._type, value, StringComparison.Ordinal))
                    return;
                this._type = value;
                this.OnPropertyChanged("type");
            }
        }

        private string _number;
        public string number
        {
            get { return this._number; }
            set
            {
                // The number is text, so leading zeros and punctuation are kept, and ordinal
                // comparison treats "012.345" and "012345" as different values.
                if (string.Equals(this._number, value, StringComparison.Ordinal))
                    return;
                this._number = value;
                this.OnPropertyChanged("number");
            }
        }
        #endregion
    }
}
