/*
 * Models a delivery order: identifiers, observation text, amounts, a flat delivery address,
 * customer and restaurant ids, a creation timestamp, and nested customer, item and payment objects
 * from the sibling classes. Each property uses the same guarded setter: if the new value equals
 * the backing field nothing happens; otherwise the field is written first and OnPropertyChanged is
 * then called with the property name as a string literal. The amounts mix float and decimal
 * fields, and none is derived from another here, so subTotal, deliveryFee, discount and total hold
 * whatever callers assign.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;
using Newtonsoft;
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.DeliveryCenter
{
    /// <summary>
    /// Inherits OnPropertyChanged from BaseDomain, and every setter below relies on it to report
    /// changes.
    /// </summary>
    public class OrderDeliveryCenter : BaseDomain
    {
        #region [ Properties ]

        private string _externalCode;
        public string externalCode
        {
            get { return this._externalCode; }
            set
            {
                if (string.Equals(this._externalCode, value, System.StringComparison.Ordinal))
                    return;
                this._externalCode = value;
                // The name literal is written by hand and must match the property exactly.
                // Renaming the property without updating this string would announce a name that no
                // longer exists.
                this.OnPropertyChanged("externalCode");
            }
        }

        private string _sellerChannelCode;
        public string sellerChannelCode
        {
            get { return this._sellerChannelCode; }
            set
            {
                if (string.Equals(this._sellerChannelCode, value, System.StringComparison.Ordinal))
                    return;
                this._sellerChannelCode = value;
                this.OnPropertyChanged("sellerChannelCode");
            }
        }

        private string _observation;
        public string observation
        {
            get { return this._observation; }
            set
            {
                if (string.Equals(this._observation, value, System.StringComparison.Ordinal))
                    return;
                this._observation = value;
                this.OnPropertyChanged("observation");
            }
        }

        private float _subTotal;
        public float subTotal
        {
            get { return this._subTotal; }
            set
            {
                // Float equality is exact, so a value from arithmetic that differs only in the
                // last bit counts as a change. NaN never equals itself, so assigning NaN raises a
                // notification on every set.
                if (this._subTotal == value)
                    return;
                this._subTotal = value;
                this.OnPropertyChanged("subTotal");
            }
        }

        private decimal _deliveryFee;
        public decimal deliveryFee
        {
            get { return this._deliveryFee; }
            set
            {
                // Decimal comparison is by value, so assigning 5.00m over 5m is silent.
                if (decimal.Equals(this._deliveryFee, value))
                    return;
                this._deliveryFee = value;
                this.OnPropertyChanged("deliveryFee");
            }
        }

        private float _total;
        public float total
        {
            get { return this._total; }
            set
            {
                // Like subTotal, this is a float. C# has no implicit conversion between float and
                // decimal, so combining it with deliveryFee needs an explicit cast in the caller's
                // code.
                if (this._total == value)
                    return;
                this._total = value;
                this.OnPropertyChanged("total");
            }
        }

        private string _signalizedPaymentType;
        public string signalizedPaymentType
        {
            get { return this._signalizedPaymentType; }
            set
            {
                if (string.Equals(this._signalizedPaymentType, value, System.StringComparison.Ordinal))
                    return;
                this._signalizedPaymentType = value;
                this.OnPropertyChanged("signalizedPaymentType");
            }
        }

        private float _signalizedPaymentChargeValue;
        public float signalizedPaymentChargeValue
        {
            get { return this._signalizedPaymentChargeValue; }
            set
            {
                // There is no sign or range check; any float, including a negative one, is stored.
                if (this._signalizedPaymentChargeValue == value)
                    return;
                this._signalizedPaymentChargeValue = value;
                this.OnPropertyChanged("signalizedPaymentChargeValue");
            }
        }

        private string _country;
        public string country
        {
            get { return this._country; }
            set
            {
                if (string.Equals(this._country, value, System.StringComparison.Ordinal))
                    return;
                this._country = value;
                this.OnPropertyChanged("country");
            }
        }

        private string _postalCode;
        public string postalCode
        {
            get { return this._postalCode; }
            set
            {
                // Stored exactly as given, with no format or length enforced. Under ordinal
                // comparison, a postal code that differs only in spacing or case counts as a
                // change.
                if (string.Equals(this._postalCode, value, System.StringComparison.Ordinal))
                    return;
                this._postalCode = value;
                this.OnPropertyChanged("postalCode");
            }
        }

        private string _state;
        public string state
        {
            get { return this._state; }
            set
            {
                if (string.Equals(this._state, value, System.StringComparison.Ordinal))
                    return;
                this._state = value;
                this.OnPropertyChanged("state");
            }
        }

        private string _district;
        public string district
        {
            get { return this._district; }
            set
            {
                if (string.Equals(this._district, value, System.StringComparison.Ordinal))
                    return;
                this._district = value;
                this.OnPropertyChanged("district");
            }
        }

        private string _city;
        public string city
        {
            get { return this._city; }
            set
            {
                if (string.Equals(this._city, value, System.StringComparison.Ordinal))
                    return;
                this._city = value;
                this.OnPropertyChanged("city");
            }
        }

        private string _street;
        public string street
        {
            get { return this._street; }
            set
            {
                if (string.Equals(this._street, value, System.StringComparison.Ordinal))
                    return;
                this._street = value;
                this.OnPropertyChanged("street");
            }
        }

        private string _number;
        public string number
        {
            get { return this._number; }
            set
            {
                // Kept as a string, so house numbers with letters fit. Comparison is ordinal text
                // rather than numeric, so "010" and "10" differ.
                if (string.Equals(this._number, value, System.StringComparison.Ordinal))
                    return;
                this._number = value;
                this.OnPropertyChanged("number");
            }
        }

        private string _complement;
        public string complement
        {
            get { return this._complement; }
            set
            {
                if (string.Equals(this._complement, value, System.StringComparison.Ordinal))
                    return;
                this._complement = value;
                this.OnPropertyChanged("complement");
            }
        }

        private int _customerId;
        public int customerId
        {
            get { return this._customerId; }
            set
            {
                // Zero is the int default, so an order whose customerId was never set reads 0, and
                // setting 0 on a fresh instance is a no-op that raises nothing.
                if (this._customerId == value)
                    return;
                this._customerId = value;
                this.OnPropertyChanged("customerId");
            }
        }

        private int _restaurantId;
        public int restaurantId
        {
            get { return this._restaurantId; }
            set
            {
                if (this._restaurantId == value)
                    return;
                this._restaurantId = value;
                this.OnPropertyChanged("restaurantId");
            }
        }

        private DateTime _dtOrderCreate;
        public DateTime dtOrderCreate
        {
            get { return this._dtOrderCreate; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so switching the same
                // ticks between Utc and Local is treated as unchanged.
                if (DateTime.Equals(this._dtOrderCreate, value))
                    return;
                this._dtOrderCreate = value;
                this.OnPropertyChanged("dtOrderCreate");
            }
        }

        private CustomerDeliveryCenter _customer;
        public CustomerDeliveryCenter customer
        {
            get { return this._customer; }
            set
            {
                // object.Equals returns true when both are null or the same reference, and
                // otherwise defers to the instance's Equals. Whether two distinct customers with
                // equal fields count as equal therefore depends on that method, not on this
                // setter.
                if (object.Equals((object)this._customer, (object)value))
                    return;
                this._customer = value;
                this.OnPropertyChanged("customer");
            }
        }

        private List<ItemsDeliveryCenter> _items;
        public List<ItemsDeliveryCenter> items
        {
            get { return this._items; }
            set
            {
                // List<T> uses reference equality, so assigning a new list with the same items
                // raises a notification. Adding or removing items on the existing list raises
                // none, because the setter is never called.
                if (object.Equals((object)this._items, (object)value))
                    return;
                this._items = value;
                this.OnPropertyChanged("items");
            }
        }

        private List<PaymentsDeliveryCenter> _payments;
        public List<PaymentsDeliveryCenter> payments
        {
            get { return this._payments; }
            set
            {
                // Same reference-based check as items: in-place changes to the payments list
                // bypass this setter and OnPropertyChanged.
                if (object.Equals((object)this._payments, (object)value))
                    return;
                this._payments = value;
                this.OnPropertyChanged("payments");
            }
        }

        private int _trackingCode;
        public int trackingCode
        {
            get { return this._trackingCode; }
            set
            {
                // Held as an int, so a tracking code with leading zeros or letters cannot be
                // stored, and an unset code reads 0.
                if (this._trackingCode == value)
                    return;
                this._trackingCode = value;
                this.OnPropertyChanged("trackingCode");
            }
        }

        private bool _pickup;
        public bool pickup
        {
            get { return this._pickup; }
            set
            {
                // Defaults to false. The address fields are not cleared or checked when this
                // becomes true.
                if (this._pickup == value)
                    return;
                this._pickup = value;
                this.OnPropertyChanged("pickup");
            }
        }

        private float _discount;
        public float discount
        {
            get { return this._discount; }
            set
            {
                // Stored as a plain float with no check against subTotal, and nothing here applies
                // it to total.
                if (this._discount == value)
                    return;
                this._discount = value;
                this.OnPropertyChanged("discount");
            }
        }
        #endregion
    }
}
