/*
 * Root of the request object graph: a code, a list of RequestItem, a RequestCustomer, a
 * RequestShipping, a list of RequestPayment, ip and session_id strings, and a closed flag. Setters
 * notify only when the value itself is replaced. The parent therefore sees a child object or list
 * being swapped out, never edits made inside one.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestMundiPagg : BaseDomain
    {
        private string _code;
        public string code
        {
            get { return _code; }
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                _code = value;
                OnPropertyChanged(nameof(code));
            }
        }
        private List<RequestItem> _items;
        /// <summary>
        /// List&lt;T&gt; does not override Equals, so this compares references. Calling Add or
        /// Remove on the held list raises nothing, while assigning a new list with identical
        /// contents notifies. A fresh instance holds null here, so a list must be assigned before
        /// items are added.
        /// </summary>
        public List<RequestItem> items
        {
            get { return _items; }
            set
            {
                if (Equals(_items, value))
                {
                    return;
                }

                _items = value;
                OnPropertyChanged(nameof(items));
            }
        }
        private RequestCustomer _customer;
        public RequestCustomer customer
        {
            get { return _customer; }
            set
            {
                if (Equals(_customer, value))
                {
                    return;
                }

                _customer = value;
                OnPropertyChanged(nameof(customer));
            }
        }
        private RequestShipping _shipping;
        public RequestShipping shipping
        {
            get { return _shipping; }
            set
            {
                if (Equals(_shipping, value))
                {
                    return;
                }

                _shipping = value;
                OnPropertyChanged(nameof(shipping));
            }
        }
        private List<RequestPayment> _payments;
        public List<RequestPayment> payments
        {
            get { return _payments; }
            set
            {
                // Uses reference comparison, as with items. More than one RequestPayment can be
                // held, and nothing here relates their amounts to the items or shipping.
                if (Equals(_payments, value))
                {
                    return;
                }

                _payments = value;
                OnPropertyChanged(nameof(payments));
            }
        }
        private string _ip;
        public string ip
        {
            get { return _ip; }
            set
            {
                if (string.Equals(_ip, value, StringComparison.Ordinal))
                {
                    return;
                }

                _ip = value;
                OnPropertyChanged(nameof(ip));
            }
        }
        private string _session_id;
        public string session_id
        {
            get { return _session_id; }
            set
            {
                if (string.Equals(_session_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _session_id = value;
                OnPropertyChanged(nameof(session_id));
            }
        }
        private bool _closed;
        /// <summary>
        /// A non-nullable bool defaulting to false, unlike PedidoMundiPag.Closed, which is bool?
        /// and can be null; assigning false to a fresh instance raises nothing.
        /// </summary>
        public bool closed
        {
            get { return _closed; }
            set
            {
                if (_closed == value)
                {
                    return;
                }

                _closed = value;
                OnPropertyChanged(nameof(closed));
            }
        }
    }
}
