/*
 * Holds one date of birth, whose setter notifies through OnPropertyChanged only on a change.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Birth_Details : BaseDomain
	{
        private DateTime _Date_Of_Birth;
        public DateTime date_of_birth
        {
            get
            {
                return this._Date_Of_Birth;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so the same moment with
                // another Kind keeps the old value. Assigning the default MinValue to a new
                // instance notifies nothing.
                if (DateTime.Equals(this._Date_Of_Birth, value))
                    return;
                this._Date_Of_Birth = value;
                this.OnPropertyChanged("date_of_birth");
            }
        }

    }
}
