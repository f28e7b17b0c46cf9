/*
 * Holds one record as mutable properties that call the inherited OnPropertyChanged only when a
 * setter receives a value that differs from the stored one, storing the value first. Alongside its
 * scalar fields it carries a nested CustomerDeliveryCenter and two lists, of ItemsDeliveryCenter
 * and PaymentsDeliveryCenter, all held by reference. The change test varies by type: == for ints
 * and floats, ordinal comparison for strings, decimal.Equals, DateTime.Equals, and Equals(object,
 * object) for the nested object and the lists.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.DeliveryCenter
{
    public class ReturnOrderDeliveryCenter : BaseDomain
    {
        private int _id;
        public int id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged();
            }
        }

        private string _externalCode;
        public string externalCode
        {
            get => _externalCode;
            set
            {
                if (string.Equals(_externalCode, value, StringComparison.Ordinal)) return;
                _externalCode = value;
                OnPropertyChanged();
            }
        }

        private string _sellerChannelCode;
        public string sellerChannelCode
        {
            get => _sellerChannelCode;
            set
            {
                if (string.Equals(_sellerChannelCode, value, StringComparison.Ordinal)) return;
                _sellerChannelCode = value;
                OnPropertyChanged();
            }
        }

        private string _observation;
        public string observation
        {
            get => _observation;
            set
            {
                if (string.Equals(_observation, value, StringComparison.Ordinal)) return;
                _observation = value;
                OnPropertyChanged();
            }
        }

        private float _subTotal;
        public float subTotal
        {
            get => _subTotal;
            set
            {
                // float == treats 0.0f and -0.0f as equal, so that swap raises nothing. NaN never
                // equals itself, so assigning float.NaN over NaN notifies on every assignment.
                if (_subTotal == value) return;
                _subTotal = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// deliveryFee is decimal while subTotal and total are float. C# has no implicit conversion
        /// between the two, so code combining them must convert one side explicitly.
        /// </summary>
        private decimal _deliveryFee;
        public decimal deliveryFee
        {
            get => _deliveryFee;
            set
            {
                // decimal.Equals compares numeric value and ignores scale. Setting 5.00m over 5.0m
                // is therefore no change, and the stored value keeps its old scale, which shows
                // when it is formatted as text.
                if (decimal.Equals(_deliveryFee, value)) return;
                _deliveryFee = value;
                OnPropertyChanged();
            }
        }

        private float _total;
        public float total
        {
            get => _total;
            set
            {
                // total is not computed from subTotal and deliveryFee here; it holds whatever the
                // caller assigns, whether or not it matches their sum.
                if (_total == value) return;
                _total = value;
                OnPropertyChanged();
            }
        }

        private string _signalizedPaymentType;
        public string signalizedPaymentType
        {
            get => _signalizedPaymentType;
            set
            {
                if (string.Equals(_signalizedPaymentType, value, StringComparison.Ordinal)) return;
                _signalizedPaymentType = value;
                OnPropertyChanged();
            }
        }

        private float _signalizedPaymentChargeValue;
        public float signalizedPaymentChargeValue
        {
            get => _signalizedPaymentChargeValue;
            set
            {
                if (_signalizedPaymentChargeValue == value) return;
                _signalizedPaymentChargeValue = value;
                OnPropertyChanged();
            }
        }

        private string _country;
        public string country
        {
            get => _country;
            set
            {
                if (string.Equals(_country, value, StringComparison.Ordinal)) return;
                _country = value;
                OnPropertyChanged();
            }
        }

        private string _postalCode;
        public string postalCode
        {
            get => _postalCode;
            set
            {
                if (string.Equals(_postalCode, value, StringComparison.Ordinal)) return;
                _postalCode = value;
                OnPropertyChanged();
            }
        }

        private string _state;
        public string state
        {
            get => _state;
            set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal)) return;
                _state = value;
                OnPropertyChanged();
            }
        }

        private string _district;
        public string district
        {
            get => _district;
            set
            {
                if (string.Equals(_district, value, StringComparison.Ordinal)) return;
                _district = value;
                OnPropertyChanged();
            }
        }

        private string _city;
        public string city
        {
            get => _city;
            set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal)) return;
                _city = value;
                OnPropertyChanged();
            }
        }

        private string _street;
        public string street
        {
            get => _street;
            set
            {
                if (string.Equals(_street, value, StringComparison.Ordinal)) return;
                _street = value;
                OnPropertyChanged();
            }
        }

        private string _number;
        public string number
        {
            get => _number;
            set
            {
                if (string.Equals(_number, value, StringComparison.Ordinal)) return;
                _number = value;
                OnPropertyChanged();
            }
        }

        private string _complement;
        public string complement
        {
            get => _complement;
            set
            {
                if (string.Equals(_complement, value, StringComparison.Ordinal)) return;
                _complement = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// customerId is stored apart from the customer object below. Setting one does not update
        /// the other, so they stay in step only if the caller keeps them so.
        /// </summary>
        private int _customerId;
        public int customerId
        {
            get => _customerId;
            set
            {
                if (_customerId == value) return;
                _customerId = value;
                OnPropertyChanged();
            }
        }

        private int _restaurantId;
        public int restaurantId
        {
            get => _restaurantId;
            set
            {
                if (_restaurantId == value) return;
                _restaurantId = value;
                OnPropertyChanged();
            }
        }

        private DateTime _dtOrderCreate;
        public DateTime dtOrderCreate
        {
            get => _dtOrderCreate;
            set
            {
                // Only ticks are compared, so a change of Kind alone is ignored and the old Kind
                // is kept.
                if (DateTime.Equals(_dtOrderCreate, value)) return;
                _dtOrderCreate = value;
                OnPropertyChanged();
            }
        }

        private CustomerDeliveryCenter _customer;
        public CustomerDeliveryCenter customer
        {
            get => _customer;
            set
            {
                // Equals(object, object) gives true for two nulls or the same instance and
                // otherwise defers to CustomerDeliveryCenter's own Equals. Whether a distinct but
                // matching customer counts as a change depends on that type.
                if (Equals(_customer, value)) return;
                _customer = value;
                OnPropertyChanged();
            }
        }

        private List<ItemsDeliveryCenter> _items;
        public List<ItemsDeliveryCenter> items
        {
            get => _items;
            set
            {
                // List<T> does not override Equals, so this is a reference check. Adding or
                // removing items in the current list raises nothing, and neither does reassigning
                // the same instance; only a different list instance notifies, even one with
                // identical items.
                if (Equals(_items, value)) return;
                _items = value;
                OnPropertyChanged();
            }
        }

        private List<PaymentsDeliveryCenter> _payments;
        public List<PaymentsDeliveryCenter> payments
        {
            get => _payments;
            set
            {
                // payments follows the same reference rule. The getter hands out the stored list
                // itself, so edits made through it bypass OnPropertyChanged.
                if (Equals(_payments, value)) return;
                _payments = value;
                OnPropertyChanged();
            }
        }

        private int _trackingCode;
        public int trackingCode
        {
            get => _trackingCode;
            set
            {
                // trackingCode is an int, so leading zeros or letters cannot be held here, and a
                // new instance starts at 0.
                if (_trackingCode == value) return;
                _trackingCode = value;
                OnPropertyChanged();
            }
        }
    }
}
