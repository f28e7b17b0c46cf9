/*
 * Holds a type and subtype pair as text, each setter notifying through OnPropertyChanged only when
 * the ordinal comparison finds new text.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Business_Type : BaseDomain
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

        private string _Subtype;
        public string subtype
        {
            get
            {
                return this._Subtype;
            }
            set
            {
                // Subtype is independent of type: changing one neither clears nor checks the
                // other, and each raises its own notification.
                if (String.Equals(this._Subtype, value, System.StringComparison.Ordinal))
                    return;
                this._Subtype = value;
                this.OnPropertyChanged("subtype");
            }
        }
    }
}
