/*
 * Holds the fields of a payment result as a serializable BaseDomain object. Each public property
 * is backed by one private field and follows the same pattern: the getter returns the field, and
 * the setter compares the incoming value with the stored one. If they are equal, the setter
 * returns without touching anything; otherwise it stores the value and calls OnPropertyChanged
 * with a string equal to the property's own snake_case name. The equality test differs by type:
 * ordinal for strings, Nullable.Equals for nullable values, Decimal.Equals, == for bool, int and
 * double, and object Equals for nested objects and the refunds list. That choice decides which
 * assignments raise a notification. No setter validates or converts its input, so nulls, negative
 * amounts and zero installments are stored as given.
 */
using System;
using System.Collections.Generic;
using PagamentoEntities.Entities.MercadoPago.Order;
using PagamentoEntities.MercadoPago.Order;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago
{
    /// <summary>
    /// The Serializable attribute marks the instance state, which lives in the private fields
    /// below, for runtime serialization; any field type added here must itself be serializable for
    /// that to succeed.
    /// </summary>
    [Serializable]
    public class PaymentMercadoPagoResult : BaseDomain
    {
        /// <summary>
        /// Fields start at their type defaults: null for strings, nullable values and objects,
        /// false for the flags and 0 for the amounts and installments, so an amount never assigned
        /// reads the same as a real zero.
        /// </summary>
        private string _id;
        private DateTime? _dateCreated;
        private DateTime? _dateApproved;
        private DateTime? _dateLastUpdated;
        private DateTime? _dateOfExpiration;
        private DateTime? _moneyReleaseDate;
        private string _operationType;
        private string _issuerId;
        private string _paymentMethodId;
        private string _paymentTypeId;
        private string _status;
        private string _statusDetail;
        private string _currencyId;
        private string _description;
        private bool _liveMode;
        private string _collectorId;
        /// <summary>
        /// The fully qualified name pins this field to the Payer in
        /// PagamentoEntities.MercadoPago.Order, whatever the other imported Order namespace
        /// declares.
        /// </summary>
        private PagamentoEntities.MercadoPago.Order.Payer _payer;
        private AdditionalInfoMercadoPago _additionalInfo;
        private string _externalReference;
        private decimal _transactionAmount;
        private decimal _transactionAmountRefunded;
        private decimal _couponAmount;
        private int? _differentialPricingId;
        private TransactionDetailsMercadoPago _transactionDetails;
        private bool _captured;
        private bool _binaryMode;
        private string _callForAuthorizeId;
        private string _statementDescriptor;
        private int _installments;
        private CardholderMercadoPago _card;
        private string _notificationUrl;
        /// <summary>
        /// Starts null and no list is ever created here, so callers must check for null before
        /// enumerating refunds.
        /// </summary>
        private List<RefundsMercadoPago> _refunds;
        private double _shippingAmount;
        private string _sponsorId;
        private string _authorizationCode;
        
        /// <summary>
        /// Each notification string matches its property name exactly, so renaming a property means
        /// changing the string passed to OnPropertyChanged as well.
        /// </summary>
        public string id
        {
            get => _id;
            set
            {
                // Ordinal comparison is case-sensitive and treats two nulls as equal: assigning
                // "ABC" over "ABC" or null over null raises nothing, while "abc" over "ABC" or ""
                // over null stores and notifies.
                if (String.Equals(_id, value, StringComparison.Ordinal))
                    return;
                _id = value;
                OnPropertyChanged("id");
            }
        }

        public DateTime? date_created
        {
            get => _dateCreated;
            set
            {
                // Nullable.Equals is true when both are null or both hold equal DateTime values;
                // DateTime equality compares ticks and ignores Kind, so a Utc value with the same
                // ticks as a stored Local value counts as no change and the stored Kind is kept.
                if (Nullable.Equals(_dateCreated, value))
                    return;
                _dateCreated = value;
                OnPropertyChanged("date_created");
            }
        }

        public DateTime? date_approved
        {
            get => _dateApproved;
            set
            {
                if (Nullable.Equals(_dateApproved, value))
                    return;
                _dateApproved = value;
                OnPropertyChanged("date_approved");
            }
        }

        public DateTime? date_last_updated
        {
            get => _dateLastUpdated;
            set
            {
                if (Nullable.Equals(_dateLastUpdated, value)) return;
                _dateLastUpdated = value;
                OnPropertyChanged("date_last_updated");
            }
        }

        public DateTime? date_of_expiration
        {
            get => _dateOfExpiration;
            set
            {
                if (Nullable.Equals(_dateOfExpiration, value)) return;
                _dateOfExpiration = value;
                OnPropertyChanged("date_of_expiration");
            }
        }

        public DateTime? money_release_date
        {
            get => _moneyReleaseDate;
            set
            {
                if (Nullable.Equals(_moneyReleaseDate, value)) return;
                _moneyReleaseDate = value;
                OnPropertyChanged("money_release_date");
            }
        }

        public string operation_type
        {
            get => _operationType;
            set
            {
                if (String.Equals(_operationType, value, StringComparison.Ordinal)) return;
                _operationType = value;
                OnPropertyChanged("operation_type");
            }
        }

        public string issuer_id
        {
            get => _issuerId;
            set
            {
                if (String.Equals(_issuerId, value, StringComparison.Ordinal)) return;
                _issuerId = value;
                OnPropertyChanged("issuer_id");
            }
        }

        public string payment_method_id
        {
            get => _paymentMethodId;
            set
            {
                if (String.Equals(_paymentMethodId, value, StringComparison.Ordinal)) return;
                _paymentMethodId = value;
                OnPropertyChanged("payment_method_id");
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

        /// <summary>
        /// The setter checks the text against no fixed set of values, so any status string,
        /// including null or empty, is stored.
        /// </summary>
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

        public string status_detail
        {
            get => _statusDetail;
            set
            {
                if (String.Equals(_statusDetail, value, StringComparison.Ordinal)) return;
                _statusDetail = value;
                OnPropertyChanged("status_detail");
            }
        }

        public string currency_id
        {
            get => _currencyId;
            set
            {
                if (String.Equals(_currencyId, value, StringComparison.Ordinal)) return;
                _currencyId = value;
                OnPropertyChanged("currency_id");
            }
        }

        public string description
        {
            get => _description;
            set
            {
                if (String.Equals(_description, value, StringComparison.Ordinal)) return;
                _description = value;
                OnPropertyChanged("description");
            }
        }

        public bool live_mode
        {
            get => _liveMode;
            set
            {
                if (_liveMode == value) return;
                _liveMode = value;
                OnPropertyChanged("live_mode");
            }
        }

        public string collector_id
        {
            get => _collectorId;
            set
            {
                if (String.Equals(_collectorId, value, StringComparison.Ordinal)) return;
                _collectorId = value;
                OnPropertyChanged("collector_id");
            }
        }

        public PagamentoEntities.MercadoPago.Order.Payer payer
        {
            get => _payer;
            set
            {
                // Equals(object, object) is true for the same reference or two nulls and otherwise
                // defers to the type's own Equals. Unless Payer overrides it, a new Payer with
                // identical contents counts as a change and notifies. Edits made inside the held
                // Payer raise nothing here, because the reference does not change.
                if (Equals(_payer, value)) return;
                _payer = value;
                OnPropertyChanged("payer");
            }
        }

        public AdditionalInfoMercadoPago additional_info
        {
            get => _additionalInfo;
            set
            {
                if (Equals(_additionalInfo, value)) return;
                _additionalInfo = value;
                OnPropertyChanged("additional_info");
            }
        }

        public string external_reference
        {
            get => _externalReference;
            set
            {
                if (String.Equals(_externalReference, value, StringComparison.Ordinal)) return;
                _externalReference = value;
                OnPropertyChanged("external_reference");
            }
        }

        public decimal transaction_amount
        {
            get => _transactionAmount;
            set
            {
                // Decimal.Equals compares numeric value, not scale: with 10.0m stored, assigning
                // 10.00m is ignored and the field keeps 10.0m, so its ToString stays "10.0".
                if (Decimal.Equals(_transactionAmount, value)) return;
                _transactionAmount = value;
                OnPropertyChanged("transaction_amount");
            }
        }

        public decimal transaction_amount_refunded
        {
            get => _transactionAmountRefunded;
            set
            {
                // The setter does not compare this value with transaction_amount or the refunds
                // list; each of the three is assigned independently.
                if (Decimal.Equals(_transactionAmountRefunded, value)) return;
                _transactionAmountRefunded = value;
                OnPropertyChanged("transaction_amount_refunded");
            }
        }

        public decimal coupon_amount
        {
            get => _couponAmount;
            set
            {
                if (Decimal.Equals(_couponAmount, value)) return;
                _couponAmount = value;
                OnPropertyChanged("coupon_amount");
            }
        }

        public int? differential_pricing_id
        {
            get => _differentialPricingId;
            set
            {
                // For int?, null and 0 are different values, so moving from null to 0 stores and
                // notifies.
                if (Nullable.Equals(_differentialPricingId, value)) return;
                _differentialPricingId = value;
                OnPropertyChanged("differential_pricing_id");
            }
        }

        public TransactionDetailsMercadoPago transaction_details
        {
            get => _transactionDetails;
            set
            {
                if (Equals(_transactionDetails, value)) return;
                _transactionDetails = value;
                OnPropertyChanged("transaction_details");
            }
        }

        public bool captured
        {
            get => _captured;
            set
            {
                if (_captured == value) return;
                _captured = value;
                OnPropertyChanged("captured");
            }
        }

        public bool binary_mode
        {
            get => _binaryMode;
            set
            {
                if (_binaryMode == value) return;
                _binaryMode = value;
                OnPropertyChanged("binary_mode");
            }
        }

        public string call_for_authorize_id
        {
            get => _callForAuthorizeId;
            set
            {
                if (String.Equals(_callForAuthorizeId, value, StringComparison.Ordinal)) return;
                _callForAuthorizeId = value;
                OnPropertyChanged("call_for_authorize_id");
            }
        }

        public string statement_descriptor
        {
            get => _statementDescriptor;
            set
            {
                if (String.Equals(_statementDescriptor, value, StringComparison.Ordinal)) return;
                _statementDescriptor = value;
                OnPropertyChanged("statement_descriptor");
            }
        }

        public int installments
        {
            get => _installments;
            set
            {
                // Any int is accepted, including 0 and negatives; the field is 0 until assigned.
                if (_installments == value) return;
                _installments = value;
                OnPropertyChanged("installments");
            }
        }

        public CardholderMercadoPago card
        {
            get => _card;
            set
            {
                if (Equals(_card, value)) return;
                _card = value;
                OnPropertyChanged("card");
            }
        }

        public string notification_url
        {
            get => _notificationUrl;
            set
            {
                if (String.Equals(_notificationUrl, value, StringComparison.Ordinal)) return;
                _notificationUrl = value;
                OnPropertyChanged("notification_url");
            }
        }

        public List<RefundsMercadoPago> refunds
        {
            get => _refunds;
            set
            {
                // List<T> does not override Equals, so this is a reference check: assigning a
                // different list with the same items notifies, while Add or Remove on the held
                // list changes its contents without any notification.
                if (Equals(_refunds, value)) return;
                _refunds = value;
                OnPropertyChanged("refunds");
            }
        }

        public double shipping_amount
        {
            get => _shippingAmount;
            set
            {
                // With double, NaN never equals itself, so assigning double.NaN while NaN is
                // stored stores again and notifies every time; this amount is also a double while
                // the other amounts are decimal, so combining them needs an explicit conversion.
                if (_shippingAmount == value) return;
                _shippingAmount = value;
                OnPropertyChanged("shipping_amount");
            }
        }

        public string sponsor_id
        {
            get => _sponsorId;
            set
            {
                if (String.Equals(_sponsorId, value, StringComparison.Ordinal)) return;
                _sponsorId = value;
                OnPropertyChanged("sponsor_id");
            }
        }

        public string authorization_code
        {
            get => _authorizationCode;
            set
            {
                if (String.Equals(_authorizationCode, value, StringComparison.Ordinal)) return;
                _authorizationCode = value;
                OnPropertyChanged("authorization_code");
            }
        }
    }
}
