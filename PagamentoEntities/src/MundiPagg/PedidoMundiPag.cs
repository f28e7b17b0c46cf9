/*
 * Holds one order's payment record as change-notifying properties: integer ids tying it to other
 * records, payment-side identifiers and codes, document links and an expiry date, amounts, an
 * order date, and status text. Each setter compares the incoming value with its backing field and
 * returns early when they match. Otherwise it stores the value and then calls OnPropertyChanged,
 * inherited from BaseDomain, with the property's name. Because the store comes before the call,
 * anything reacting to the notification reads the new value, and assigning a value already held
 * produces no notification at all.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    /// <summary>
    /// No constructor is declared, so a new instance starts with zero ids, null strings, a null
    /// Closed, zero decimals and DateTime.MinValue dates.
    /// </summary>
    public class PedidoMundiPag : BaseDomain
    {
        private int _idPedidoMundiPagg;
        public int IdPedidoMundiPagg
        {
            get { return _idPedidoMundiPagg; }
            set
            {
                // A new instance holds 0 here, so assigning 0 before anything else raises no
                // notification; assigning 5 and then 5 again raises exactly one.
                if (_idPedidoMundiPagg == value)
                {
                    return;
                }

                _idPedidoMundiPagg = value;
                // nameof keeps the reported name in step with the property if it is ever renamed.
                OnPropertyChanged(nameof(IdPedidoMundiPagg));
            }
        }
        private int _idVendedorUsuario;
        public int IdVendedorUsuario
        {
            get { return _idVendedorUsuario; }
            set
            {
                if (_idVendedorUsuario == value)
                {
                    return;
                }

                _idVendedorUsuario = value;
                OnPropertyChanged(nameof(IdVendedorUsuario));
            }
        }
        private int _idPedido;
        /// <summary>
        /// Plain int with no range check: zero or negative ids are stored as given.
        /// </summary>
        public int IdPedido
        {
            get { return _idPedido; }
            set
            {
                if (_idPedido == value)
                {
                    return;
                }

                _idPedido = value;
                OnPropertyChanged(nameof(IdPedido));
            }
        }
        private string _idPayment;
        public string IdPayment
        {
            get { return _idPayment; }
            set
            {
                // Ordinal comparison matches exact code units: changing "abc" to "ABC" counts as a
                // change and notifies. Null against null is equal, but null and "" differ, so
                // setting "" on a fresh instance notifies once.
                if (string.Equals(_idPayment, value, StringComparison.Ordinal))
                {
                    return;
                }

                _idPayment = value;
                OnPropertyChanged(nameof(IdPayment));
            }
        }

        private string _bandeira;
        public string Bandeira
        {
            get { return _bandeira; }
            set
            {
                // No trimming or normalisation happens, so "abc" and "abc " are stored and
                // notified as distinct values.
                if (string.Equals(_bandeira, value, StringComparison.Ordinal))
                {
                    return;
                }

                _bandeira = value;
                OnPropertyChanged(nameof(Bandeira));
            }
        }

        private string _nsu;
        public string NSU
        {
            get { return _nsu; }
            set
            {
                if (string.Equals(_nsu, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nsu = value;
                OnPropertyChanged(nameof(NSU));
            }
        }

        private string _tid;
        public string TID
        {
            get { return _tid; }
            set
            {
                if (string.Equals(_tid, value, StringComparison.Ordinal))
                {
                    return;
                }

                _tid = value;
                OnPropertyChanged(nameof(TID));
            }
        }
        private bool? _closed;
        public bool? Closed
        {
            get { return _closed; }
            set
            {
                // Equals(object, object) boxes both nullable values: null against null is equal
                // and returns early, while null to false is a change, so entering each of the
                // three states null, false and true notifies.
                if (Equals(_closed, value))
                {
                    return;
                }

                _closed = value;
                OnPropertyChanged(nameof(Closed));
            }
        }
        private string _orderStatus;
        public string OrderStatus
        {
            get { return _orderStatus; }
            set
            {
                // Status text is kept as a raw string; no set of allowed values is enforced here,
                // and null is accepted.
                if (string.Equals(_orderStatus, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderStatus = value;
                OnPropertyChanged(nameof(OrderStatus));
            }
        }
        private string _orderStatusOperation;
        public string OrderStatusOperation
        {
            get { return _orderStatusOperation; }
            set
            {
                if (string.Equals(_orderStatusOperation, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderStatusOperation = value;
                OnPropertyChanged(nameof(OrderStatusOperation));
            }
        }
        private string _authorizationCode;
        public string AuthorizationCode
        {
            get { return _authorizationCode; }
            set
            {
                if (string.Equals(_authorizationCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _authorizationCode = value;
                OnPropertyChanged(nameof(AuthorizationCode));
            }
        }
        private string _acquirerCode;
        public string AcquirerCode
        {
            get { return _acquirerCode; }
            set
            {
                if (string.Equals(_acquirerCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _acquirerCode = value;
                OnPropertyChanged(nameof(AcquirerCode));
            }
        }
        private string _bank;
        public string Bank
        {
            get { return _bank; }
            set
            {
                if (string.Equals(_bank, value, StringComparison.Ordinal))
                {
                    return;
                }

                _bank = value;
                OnPropertyChanged(nameof(Bank));
            }
        }
        private string _chargeId;
        public string ChargeId
        {
            get { return _chargeId; }
            set
            {
                if (string.Equals(_chargeId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _chargeId = value;
                OnPropertyChanged(nameof(ChargeId));
            }
        }
        private DateTime _expirationDate;
        public DateTime ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. Assigning a value with
                // the same ticks but a different Kind returns early, and the stored Kind stays the
                // old one.
                if (Equals(_expirationDate, value))
                {
                    return;
                }

                _expirationDate = value;
                OnPropertyChanged(nameof(ExpirationDate));
            }
        }
        private string _url;
        public string URL
        {
            get { return _url; }
            set
            {
                // The address text is stored unvalidated; a relative or malformed string is
                // accepted as is.
                if (string.Equals(_url, value, StringComparison.Ordinal))
                {
                    return;
                }

                _url = value;
                OnPropertyChanged(nameof(URL));
            }
        }
        private string _digitableLine;
        public string DigitableLine
        {
            get { return _digitableLine; }
            set
            {
                if (string.Equals(_digitableLine, value, StringComparison.Ordinal))
                {
                    return;
                }

                _digitableLine = value;
                OnPropertyChanged(nameof(DigitableLine));
            }
        }
        private string _pdf;
        public string Pdf
        {
            get { return _pdf; }
            set
            {
                if (string.Equals(_pdf, value, StringComparison.Ordinal))
                {
                    return;
                }

                _pdf = value;
                OnPropertyChanged(nameof(Pdf));
            }
        }
        private string _operationType;
        public string OperationType
        {
            get { return _operationType; }
            set
            {
                if (string.Equals(_operationType, value, StringComparison.Ordinal))
                {
                    return;
                }

                _operationType = value;
                OnPropertyChanged(nameof(OperationType));
            }
        }
        private decimal _orderValueOperation;
        /// <summary>
        /// Kept separately from OrderValue; nothing here keeps the two consistent or non-negative.
        /// </summary>
        public decimal OrderValueOperation
        {
            get { return _orderValueOperation; }
            set
            {
                // Equals on boxed decimals compares numeric value, not scale: with 10.5m stored,
                // assigning 10.50m returns early, so the field keeps 10.5m and no notification is
                // raised.
                if (Equals(_orderValueOperation, value))
                {
                    return;
                }

                _orderValueOperation = value;
                OnPropertyChanged(nameof(OrderValueOperation));
            }
        }
        private string _mensagem;
        public string Mensagem
        {
            get { return _mensagem; }
            set
            {
                if (string.Equals(_mensagem, value, StringComparison.Ordinal))
                {
                    return;
                }

                _mensagem = value;
                OnPropertyChanged(nameof(Mensagem));
            }
        }
        private decimal _orderValue;
        public decimal OrderValue
        {
            get { return _orderValue; }
            set
            {
                if (Equals(_orderValue, value))
                {
                    return;
                }

                _orderValue = value;
                OnPropertyChanged(nameof(OrderValue));
            }
        }
        private DateTime _orderDate;
        public DateTime OrderDate
        {
            get { return _orderDate; }
            set
            {
                // Until assigned this reads DateTime.MinValue, so a record whose date was never
                // set shows that minimum rather than null.
                if (Equals(_orderDate, value))
                {
                    return;
                }

                _orderDate = value;
                OnPropertyChanged(nameof(OrderDate));
            }
        }
        private string _orderId;
        /// <summary>
        /// A string identifier independent of the int IdPedido; neither setter checks or updates
        /// the other.
        /// </summary>
        public string OrderId
        {
            get { return _orderId; }
            set
            {
                if (string.Equals(_orderId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderId = value;
                OnPropertyChanged(nameof(OrderId));
            }
        }
    }

}
