/*
 * Pairs a minimum and a maximum amount object as one range; nothing ties the two together, so a
 * minimum above the maximum is accepted. Each setter skips equal values and otherwise stores the
 * new one and raises OnPropertyChanged with the property's name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Average_Monthly_Volume_Range : BaseDomain
	{
        private PayPal_Minimum_Amount _Minimum_Amount;
        public PayPal_Minimum_Amount minimum_amount
        {
            get
            {
                return this._Minimum_Amount;
            }
            set
            {
                // Object.Equals returns true for the same reference or two nulls and otherwise
                // defers to the stored object's Equals, so whether an equal but distinct amount
                // notifies depends on that type.
                if (Object.Equals(this._Minimum_Amount, value))
                    return;
                this._Minimum_Amount = value;
                this.OnPropertyChanged("minimum_amount");
            }
        }

        private PayPal_Maximum_Amount _Maximum_Amount;
        public PayPal_Maximum_Amount maximum_amount
        {
            get
            {
                return this._Maximum_Amount;
            }
            set
            {
                if (Object.Equals(this._Maximum_Amount, value))
                    return;
                this._Maximum_Amount = value;
                this.OnPropertyChanged("maximum_amount");
            }
        }

    }
}
