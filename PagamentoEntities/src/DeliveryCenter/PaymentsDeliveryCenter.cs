/*
 * Describes a single payment on an order as a type string and a float amount, each set through a
 * guarded setter that calls OnPropertyChanged only when the value changes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;
using Newtonsoft;
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.DeliveryCenter
{
    public class PaymentsDeliveryCenter : BaseDomain
    {
        #region [ Properties ]

        private string _type;
        public string type
        {
            get { return this._type; }
            set
            {
                if (string.Equals(this._type, value, System.StringComparison.Ordinal))
                    return;
                this._type = value;
                this.OnPropertyChanged("type");
            }
        }

        private float _value;
        public float value
        {
            get { return this._value; }
            set
            {
                // Inside this setter, "value" is the implicit parameter, so the field is reached
                // through this._value. Exact float equality applies.
                if (this._value == value)
                    return;
                this._value = value;
                this.OnPropertyChanged("value");
            }
        }
        #endregion
    }
}
