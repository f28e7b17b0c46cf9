/*
 * Describes one payment method as a serializable BaseDomain object with ten properties, each
 * backed by a private field. Every setter stores the value and calls OnPropertyChanged with the
 * property's name only when the new value differs from the stored one. Strings are compared
 * ordinally, so differences in case, or between null and empty, count as changes.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago
{
    [Serializable]
    public class PaymentMethodMercadoPago : BaseDomain
    {
        private string _id;
        private string _name;
        private string _paymentTypeId;
        private string _status;
        private string _secureThumbnail;
        private string _thumbnail;
        /// <summary>
        /// Held as a string rather than a flag, so whatever text arrives is stored unchanged.
        /// </summary>
        private string _deferredCapture;
        /// <summary>
        /// Amount limits are float, about seven significant digits: 0.1f is not exactly 0.1, and a
        /// decimal transaction amount needs an explicit cast to float before it can be compared
        /// with these. Nothing here checks that the minimum is not above the maximum.
        /// </summary>
        private float _minAllowedAmount;
        private float _maxAllowedAmount;
        private float _accreditationTime;
        
        public string id
        {
            get => _id;
            set
            {
                if (String.Equals(_id, value, StringComparison.Ordinal)) return;
                _id = value;
                OnPropertyChanged("id");
            }
        }

        public string name
        {
            get => _name;
            set
            {
                if (String.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged("name");
            }
        }

        public string payment_type_id
        {
            get => _paymentTypeId;
            set
            {
                if (String.Equals(_paymentTypeId, value, StringComparison.Ordinal)) return;
                _paymentTypeId = value;
                OnPropertyChanged("payment_type_id");
            }
        }

        public string status
        {
            get => _status;
            set
            {
                if (String.Equals(_status, value, StringComparison.Ordinal)) return;
                _status = value;
                OnPropertyChanged("status");
            }
        }

        public string secure_thumbnail
        {
            get => _secureThumbnail;
            set
            {
                if (String.Equals(_secureThumbnail, value, StringComparison.Ordinal)) return;
                _secureThumbnail = value;
                OnPropertyChanged("secure_thumbnail");
            }
        }

        public string thumbnail
        {
            get => _thumbnail;
            set
            {
                if (String.Equals(_thumbnail, value, StringComparison.Ordinal)) return;
                _thumbnail = value;
                OnPropertyChanged("thumbnail");
            }
        }

        public string deferred_capture
        {
            get => _deferredCapture;
            set
            {
                if (String.Equals(_deferredCapture, value, StringComparison.Ordinal)) return;
                _deferredCapture = value;
                OnPropertyChanged("deferred_capture");
            }
        }

        public float min_allowed_amount
        {
            get => _minAllowedAmount;
            set
            {
                // Float == treats 0.0f and -0.0f as equal and NaN as unequal to itself, so
                // assigning NaN over NaN stores again and notifies on every call.
                if (_minAllowedAmount == value) return;
                _minAllowedAmount = value;
                OnPropertyChanged("min_allowed_amount");
            }
        }

        public float max_allowed_amount
        {
            get => _maxAllowedAmount;
            set
            {
                if (_maxAllowedAmount == value) return;
                _maxAllowedAmount = value;
                OnPropertyChanged("max_allowed_amount");
            }
        }

        public float accreditation_time
        {
            get => _accreditationTime;
            set
            {
                if (_accreditationTime == value) return;
                _accreditationTime = value;
                OnPropertyChanged("accreditation_time");
            }
        }
    }
}
