/*
 * Holds the data of a MercadoPago payment: a card token, an installment count, an amount, a
 * description, a payment method, the payer, a notification URL, binary-mode and capture flags, an
 * external reference, statement text, additional info, a sponsor id, and coupon and shipping
 * amounts. Every setter compares the new value with its backing field and calls OnPropertyChanged
 * with the property name only when they differ. The amounts here are double, unlike the int
 * amounts of the order Payment class, so fractional values such as 19.90 are kept.
 */
using PagamentoEntities.Entities.MercadoPago.Order;
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago
{
    public class PaymentMercadoPago : BaseDomain
    {
        private string _token;
        /// <summary>
        /// installments starts at 0 and accepts any int; no minimum of one is enforced here.
        /// </summary>
        private int _installments;
        private double _transaction_amount;
        private string _description;
        private string _payment_method_id;
        private PayerMP _payer;
        private string _notification_url;
        private bool _binary_mode;
        private string _external_reference;
        private string _statement_descriptor;
        private AdditionalInfoMercadoPago _additional_info;
        private bool _capture;
        /// <summary>
        /// sponsor_id is an int, whereas ConfigMercadoPago stores SponsorId as a string.
        /// </summary>
        private int _sponsor_id;
        private double? _coupon_amount;
        private double _shipping_amount;

        public string token
        {
            get { return _token; }
            set
            {
                // The token is kept exactly as given and compared ordinally, so case matters.
                if (string.Equals(_token, value, System.StringComparison.Ordinal))
                    return;
                _token = value;
                OnPropertyChanged("token");
            }
        }
        public int installments
        {
            get { return _installments; }
            set
            {
                if (_installments == value)
                    return;
                _installments = value;
                OnPropertyChanged("installments");
            }
        }
        public double transaction_amount
        {
            get { return _transaction_amount; }
            set
            {
                // With double ==, a NaN amount never equals the stored one, so each NaN assignment
                // raises a change; 0.1 + 0.2 and 0.3 are also unequal and would notify.
                if (_transaction_amount == value)
                    return;
                _transaction_amount = value;
                OnPropertyChanged("transaction_amount");
            }
        }
        public string description
        {
            get { return _description; }
            set
            {
                if (string.Equals(_description, value, System.StringComparison.Ordinal))
                    return;
                _description = value;
                OnPropertyChanged("description");
            }
        }
        public string payment_method_id
        {
            get { return _payment_method_id; }
            set
            {
                if (string.Equals(_payment_method_id, value, System.StringComparison.Ordinal))
                    return;
                _payment_method_id = value;
                OnPropertyChanged("payment_method_id");
            }
        }
        public PayerMP payer
        {
            get { return _payer; }
            set
            {
                // payer and additional_info use object.Equals, so the same reference or two nulls
                // means no change; otherwise the type's own Equals decides.
                if (Equals(_payer, value))
                    return;
                _payer = value;
                OnPropertyChanged("payer");
            }
        }
        public string notification_url
        {
            get { return _notification_url; }
            set
            {
                if (string.Equals(_notification_url, value, System.StringComparison.Ordinal))
                    return;
                _notification_url = value;
                OnPropertyChanged("notification_url");
            }
        }
        /// <summary>
        /// Both booleans default to false on a new instance, so assigning false first raises no
        /// change.
        /// </summary>
        public bool binary_mode
        {
            get { return _binary_mode; }
            set
            {
                if (_binary_mode == value)
                    return;
                _binary_mode = value;
                OnPropertyChanged("binary_mode");
            }
        }
        public string external_reference
        {
            get { return _external_reference; }
            set
            {
                // external_reference is stored as given; no uniqueness or length rule applies
                // here.
                if (string.Equals(_external_reference, value, System.StringComparison.Ordinal))
                    return;
                _external_reference = value;
                OnPropertyChanged("external_reference");
            }
        }
        public string statement_descriptor
        {
            get { return _statement_descriptor; }
            set
            {
                if (string.Equals(_statement_descriptor, value, System.StringComparison.Ordinal))
                    return;
                _statement_descriptor = value;
                OnPropertyChanged("statement_descriptor");
            }
        }
        public AdditionalInfoMercadoPago additional_info
        {
            get { return _additional_info; }
            set
            {
                if (Equals(_additional_info, value))
                    return;
                _additional_info = value;
                OnPropertyChanged("additional_info");
            }
        }
        public bool capture
        {
            get { return _capture; }
            set
            {
                if (_capture == value)
                    return;
                _capture = value;
                OnPropertyChanged("capture");
            }
        }
        public int sponsor_id
        {
            get { return _sponsor_id; }
            set
            {
                if (_sponsor_id == value)
                    return;
                _sponsor_id = value;
                OnPropertyChanged("sponsor_id");
            }
        }
        public double? coupon_amount
        {
            get { return _coupon_amount; }
            set
            {
                // Lifted == on double?: null equals null, null differs from 0, and two non-null
                // values compare as doubles, so clearing a coupon from 0 to null notifies.
                if (_coupon_amount == value)
                    return;
                _coupon_amount = value;
                OnPropertyChanged("coupon_amount");
            }
        }
        public double shipping_amount
        {
            get { return _shipping_amount; }
            set
            {
                // shipping_amount is not nullable, so an absent shipping cost reads as 0 rather
                // than null.
                if (_shipping_amount == value)
                    return;
                _shipping_amount = value;
                OnPropertyChanged("shipping_amount");
            }
        }
    }
}
