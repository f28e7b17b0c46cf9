/*
 * Records one consent as a type string and a granted flag, each raising OnPropertyChanged only
 * when its value changes.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Collected_Consents : BaseDomain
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

        private bool _Granted;
        public bool granted
        {
            get
            {
                return this._Granted;
            }
            set
            {
                // The flag starts false, so setting granted to false on a new instance raises
                // nothing; only true, or a later return to false, notifies.
                if (this._Granted == value)
                    return;
                this._Granted = value;
                this.OnPropertyChanged("granted");
            }
        }

    }
}
