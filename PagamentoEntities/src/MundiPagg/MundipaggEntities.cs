/*
 * Models a payment response as a tree of change-notifying objects. ResponseMundiPagg is the root:
 * it holds scalar order data and nests a ResponseOrder, a ResponseCustomer (which nests a
 * ResponseAddress), a list of ResponseItem and a list of ResponseCharge (each with its own
 * customer and last transaction). Every property uses the same setter pattern: compare the
 * incoming value with the backing field, return early when equal, otherwise store it and call the
 * inherited OnPropertyChanged with the property's name as a string literal. How equality is judged
 * depends on the type: ordinal for strings, == for ints and bools, DateTime.Equals for dates and
 * static object.Equals for everything else.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    /// <summary>
    /// Root of the response tree. Its nested objects and lists are plain references, so a caller
    /// that holds an inner object can change it without this class being notified; only replacing
    /// the reference through a setter raises a notification here.
    /// </summary>
    public class ResponseMundiPagg : BaseDomain
    {
        /// <summary>
        /// Backing fields are written only by the matching setters in this class, so every change
        /// made through the public surface passes the equality check first.
        /// </summary>
        private string _id;
        private string _code;
        /// <summary>
        /// Value-type fields start at their defaults, so a new instance reports amount 0 and closed
        /// false; setting amount to 0 on such an instance raises no notification because the values
        /// are already equal.
        /// </summary>
        private int _amount;
        private string _currency;
        private bool _closed;
        private ResponseOrder _order;
        private List<ResponseItem> _items;
        private ResponseCustomer _customer;
        private string _status;
        /// <summary>
        /// Unset dates hold DateTime.MinValue, which the code does not tell apart from a real
        /// value; checking for MinValue is the only way to see that a date was never assigned.
        /// </summary>
        private DateTime _created_at;
        private DateTime _updated_at;
        private DateTime _closed_at;
        private List<ResponseCharge> _charges;
        /// <summary>
        /// Elements are typed as object, so nothing here gives them a shape; callers must cast or
        /// inspect each element at run time.
        /// </summary>
        private List<object> _checkouts;
        /// <summary>
        /// Held as a bare object, so the equality check in its setter relies on whatever Equals the
        /// runtime type provides.
        /// </summary>
        private object _metadata;

        public string id
        {
            get => _id;
            set
            {
                // Ordinal comparison is case-sensitive and culture-independent: changing "abc" to
                // "ABC" counts as a change and notifies, while assigning null over null or the
                // same text over itself returns early.
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;
                // The name is a hand-written literal rather than nameof, so renaming the property
                // without updating this string makes listeners receive a name that no longer
                // matches any property.
                OnPropertyChanged("id");
            }
        }

        public string code
        {
            get => _code;
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                _code = value;
                OnPropertyChanged("code");
            }
        }

        public int amount
        {
            get => _amount;
            set
            {
                // Plain integer equality: assigning 1500 when the field already holds 1500 returns
                // early, while 1500 to 1501 stores and notifies.
                if (_amount == value)
                {
                    return;
                }

                _amount = value;
                OnPropertyChanged("amount");
            }
        }

        public string currency
        {
            get => _currency;
            set
            {
                if (string.Equals(_currency, value, StringComparison.Ordinal))
                {
                    return;
                }

                _currency = value;
                OnPropertyChanged("currency");
            }
        }

        public bool closed
        {
            get => _closed;
            set
            {
                if (_closed == value)
                {
                    return;
                }

                _closed = value;
                OnPropertyChanged("closed");
            }
        }

        public ResponseOrder order
        {
            get => _order;
            set
            {
                // Static object.Equals treats two nulls as equal and a null against a non-null as
                // different before calling the instance Equals, so clearing a set order to null
                // notifies but clearing an already null order does not.
                if (Equals(_order, value))
                {
                    return;
                }

                _order = value;
                OnPropertyChanged("order");
            }
        }

        public List<ResponseItem> items
        {
            get => _items;
            set
            {
                // List<T> does not override Equals, so this is a reference check: assigning a new
                // list with the same items still notifies, and adding or removing items in the
                // existing list bypasses the setter and raises nothing.
                if (Equals(_items, value))
                {
                    return;
                }

                _items = value;
                OnPropertyChanged("items");
            }
        }

        public ResponseCustomer customer
        {
            get => _customer;
            set
            {
                if (Equals(_customer, value))
                {
                    return;
                }

                _customer = value;
                OnPropertyChanged("customer");
            }
        }

        public string status
        {
            get => _status;
            set
            {
                if (string.Equals(_status, value, StringComparison.Ordinal))
                {
                    return;
                }

                _status = value;
                OnPropertyChanged("status");
            }
        }

        public DateTime created_at
        {
            get => _created_at;
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so replacing a UTC value
                // with a Local value of the same ticks counts as no change and raises no
                // notification.
                if (DateTime.Equals(_created_at, value))
                {
                    return;
                }

                _created_at = value;
                OnPropertyChanged("created_at");
            }
        }

        public DateTime updated_at
        {
            get => _updated_at;
            set
            {
                if (DateTime.Equals(_updated_at, value))
                {
                    return;
                }

                _updated_at = value;
                OnPropertyChanged("updated_at");
            }
        }

        public DateTime closed_at
        {
            get => _closed_at;
            set
            {
                if (DateTime.Equals(_closed_at, value))
                {
                    return;
                }

                _closed_at = value;
                OnPropertyChanged("closed_at");
            }
        }

        /// <summary>
        /// Charges follow the same reference rule as items: edits made inside a charge, or to the
        /// list itself, do not reach this setter.
        /// </summary>
        public List<ResponseCharge> charges
        {
            get => _charges;
            set
            {
                if (Equals(_charges, value))
                {
                    return;
                }

                _charges = value;
                OnPropertyChanged("charges");
            }
        }

        public List<object> checkouts
        {
            get => _checkouts;
            set
            {
                // Same reference check as the other lists; a new empty list assigned over null
                // still counts as a change.
                if (Equals(_checkouts, value))
                {
                    return;
                }

                _checkouts = value;
                OnPropertyChanged("checkouts");
            }
        }

        public object metadata
        {
            get => _metadata;
            set
            {
                // When both sides are non-null, the result comes from the current value's own
                // Equals; for types that keep reference equality, only assigning the same instance
                // skips the notification.
                if (Equals(_metadata, value))
                {
                    return;
                }

                _metadata = value;
                OnPropertyChanged("metadata");
            }
        }
    }

    /// <summary>
    /// Order data nested inside the root response. It repeats several root fields (id, code,
    /// amount, currency, status, dates), and nothing here keeps the two copies in sync.
    /// </summary>
    public class ResponseOrder : BaseDomain
    {
        private string _id;
        private string _code;
        private int _amount;
        private DateTime _created_at;
        private DateTime _updated_at;
        private string _currency;
        private string _status;
        /// <summary>
        /// Stored as a plain string; no code here links it to any ResponseCustomer.id, so the two
        /// can differ.
        /// </summary>
        private string _customer_id;

        public string id
        {
            get => _id;
            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;
                OnPropertyChanged("id");
            }
        }

        public string code
        {
            get => _code;
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                _code = value;
                OnPropertyChanged("code");
            }
        }

        public int amount
        {
            get => _amount;
            set
            {
                // Like the root amount, compared with ==; a new order reports 0 until a different
                // value is assigned.
                if (_amount == value)
                {
                    return;
                }

                _amount = value;
                OnPropertyChanged("amount");
            }
        }

        public DateTime created_at
        {
            get => _created_at;
            set
            {
                if (DateTime.Equals(_created_at, value))
                {
                    return;
                }

                _created_at = value;
                OnPropertyChanged("created_at");
            }
        }

        public DateTime updated_at
        {
            get => _updated_at;
            set
            {
                if (DateTime.Equals(_updated_at, value))
                {
                    return;
                }

                _updated_at = value;
                OnPropertyChanged("updated_at");
            }
        }

        public string currency
        {
            get => _currency;
            set
            {
                if (string.Equals(_currency, value, StringComparison.Ordinal))
                {
                    return;
                }

                _currency = value;
                OnPropertyChanged("currency");
            }
        }

        public string status
        {
            get => _status;
            set
            {
                if (string.Equals(_status, value, StringComparison.Ordinal))
                {
                    return;
                }

                _status = value;
                OnPropertyChanged("status");
            }
        }

        public string customer_id
        {
            get => _customer_id;
            set
            {
                if (string.Equals(_customer_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _customer_id = value;
                OnPropertyChanged("customer_id");
            }
        }
    }

    /// <summary>
    /// Customer data. Instances appear both under the root response and under each charge, and they
    /// are separate references unless a caller assigns the same object to both.
    /// </summary>
    public class ResponseCustomer : BaseDomain
    {
        private string _id;
        private string _name;
        private string _email;
        /// <summary>
        /// Defaults to false, so a customer whose flag is never set reads as not delinquent.
        /// </summary>
        private bool _delinquent;
        /// <summary>
        /// Nested address reference; changes made inside the address object do not notify through
        /// this customer.
        /// </summary>
        private ResponseAddress _address;
        private DateTime _created_at;
        private DateTime _updated_at;

        public string id
        {
            get => _id;
            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;
                OnPropertyChanged("id");
            }
        }

        public string name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                OnPropertyChanged("name");
            }
        }

        public string email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }

                _email = value;
                OnPropertyChanged("email");
            }
        }

        public bool delinquent
        {
            get => _delinquent;
            set
            {
                if (_delinquent == value)
                {
                    return;
                }

                _delinquent = value;
                OnPropertyChanged("delinquent");
            }
        }

        public ResponseAddress address
        {
            get => _address;
            set
            {
                // Whether two addresses count as equal depends on the Equals that ResponseAddress
                // inherits; if it is never overridden, only the same instance skips the
                // notification.
                if (Equals(_address, value))
                {
                    return;
                }

                _address = value;
                OnPropertyChanged("address");
            }
        }

        public DateTime created_at
        {
            get => _created_at;
            set
            {
                if (DateTime.Equals(_created_at, value))
                {
                    return;
                }

                _created_at = value;
                OnPropertyChanged("created_at");
            }
        }

        public DateTime updated_at
        {
            get => _updated_at;
            set
            {
                if (DateTime.Equals(_updated_at, value))
                {
                    return;
                }

                _updated_at = value;
                OnPropertyChanged("updated_at");
            }
        }
    }

    /// <summary>
    /// Address data held almost entirely as free text; no setter validates or normalises format, so
    /// values such as zip codes or country codes are stored exactly as given.
    /// </summary>
    public class ResponseAddress : BaseDomain
    {
        private string _id;
        private string _line_1;
        private string _line_2;
        private string _zip_code;
        private string _city;
        private string _state;
        private string _country;
        private string _status;
        private DateTime _created_at;
        private DateTime _updated_at;

        public string id
        {
            get => _id;
            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;
                OnPropertyChanged("id");
            }
        }

        public string line_1
        {
            get => _line_1;
            set
            {
                // Ordinal equality separates null from the empty string, so assigning "" to a line
                // that is still null counts as a change and notifies.
                if (string.Equals(_line_1, value, StringComparison.Ordinal))
                {
                    return;
                }

                _line_1 = value;
                OnPropertyChanged("line_1");
            }
        }

        public string line_2
        {
            get => _line_2;
            set
            {
                if (string.Equals(_line_2, value, StringComparison.Ordinal))
                {
                    return;
                }

                _line_2 = value;
                OnPropertyChanged("line_2");
            }
        }

        public string zip_code
        {
            get => _zip_code;
            set
            {
                if (string.Equals(_zip_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Stored verbatim; surrounding spaces or different punctuation make two otherwise
                // matching codes count as different.
                _zip_code = value;
                OnPropertyChanged("zip_code");
            }
        }

        public string city
        {
            get => _city;
            set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal))
                {
                    return;
                }

                _city = value;
                OnPropertyChanged("city");
            }
        }

        public string state
        {
            get => _state;
            set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal))
                {
                    return;
                }

                _state = value;
                OnPropertyChanged("state");
            }
        }

        public string country
        {
            get => _country;
            set
            {
                if (string.Equals(_country, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Country is compared case-sensitively like every other string here, so a change
                // only in letter case still notifies.
                _country = value;
                OnPropertyChanged("country");
            }
        }

        public string status
        {
            get => _status;
            set
            {
                if (string.Equals(_status, value, StringComparison.Ordinal))
                {
                    return;
                }

                _status = value;
                OnPropertyChanged("status");
            }
        }

        public DateTime created_at
        {
            get => _created_at;
            set
            {
                if (DateTime.Equals(_created_at, value))
                {
                    return;
                }

                _created_at = value;
                OnPropertyChanged("created_at");
            }
        }

        public DateTime updated_at
        {
            get => _updated_at;
            set
            {
                if (DateTime.Equals(_updated_at, value))
                {
                    return;
                }

                _updated_at = value;
                OnPropertyChanged("updated_at");
            }
        }
    }

    /// <summary>
    /// A single line item in the root response's items list.
    /// </summary>
    public class ResponseItem : BaseDomain
    {
        private string _id;
        private string _description;
        /// <summary>
        /// Amount and quantity are kept as separate ints; nothing here multiplies them or checks
        /// either against the parent total.
        /// </summary>
        private int _amount;
        private int _quantity;
        private string _status;
        private DateTime _created_at;
        private DateTime _updated_at;

        public string id
        {
            get => _id;
            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;
                OnPropertyChanged("id");
            }
        }

        public string description
        {
            get => _description;
            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                OnPropertyChanged("description");
            }
        }

        public int amount
        {
            get => _amount;
            set
            {
                if (_amount == value)
                {
                    return;
                }

                _amount = value;
                OnPropertyChanged("amount");
            }
        }

        public int quantity
        {
            get => _quantity;
            set
            {
                // Integer equality, so setting quantity from 2 to 2 is ignored and 2 to 3
                // notifies; negative or zero values are accepted as given.
                if (_quantity == value)
                {
                    return;
                }

                _quantity = value;
                OnPropertyChanged("quantity");
            }
        }

        public string status
        {
            get => _status;
            set
            {
                // Status is free text compared ordinally; no fixed set of allowed values is
                // enforced here.
                if (string.Equals(_status, value, StringComparison.Ordinal))
                {
                    return;
                }

                _status = value;
                OnPropertyChanged("status");
            }
        }

        public DateTime created_at
        {
            get => _created_at;
            set
            {
                if (DateTime.Equals(_created_at, value))
                {
                    return;
                }

                _created_at = value;
                OnPropertyChanged("created_at");
            }
        }

        public DateTime updated_at
        {
            get => _updated_at;
            set
            {
                if (DateTime.Equals(_updated_at, value))
                {
                    return;
                }

                _updated_at = value;
                OnPropertyChanged("updated_at");
            }
        }
    }

    /// <summary>
    /// A charge within the root response's charges list. It carries its own customer and last
    /// transaction, separate from the root customer.
    /// </summary>
    public class ResponseCharge : BaseDomain
    {
        private string _id;
        private string _code;
        /// <summary>
        /// Kept apart from the root amount; no code here checks that the charge amounts add up to
        /// the order total.
        /// </summary>
        private int _amount;
        private string _status;
        private string _currency;
        private string _payment_method;
        private DateTime _created_at;
        private DateTime _updated_at;
        private ResponseCustomer _customer;
        private ResponseLastTransaction _last_transaction;

        public string id
        {
            get => _id;
            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;
                OnPropertyChanged("id");
            }
        }

        public string code
        {
            get => _code;
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                _code = value;
                OnPropertyChanged("code");
            }
        }

        public int amount
        {
            get => _amount;
            set
            {
                if (_amount == value)
                {
                    return;
                }

                _amount = value;
                OnPropertyChanged("amount");
            }
        }

        public string status
        {
            get => _status;
            set
            {
                if (string.Equals(_status, value, StringComparison.Ordinal))
                {
                    return;
                }

                _status = value;
                OnPropertyChanged("status");
            }
        }

        public string currency
        {
            get => _currency;
            set
            {
                if (string.Equals(_currency, value, StringComparison.Ordinal))
                {
                    return;
                }

                _currency = value;
                OnPropertyChanged("currency");
            }
        }

        /// <summary>
        /// Plain string with no validation; any text, including null, is accepted and compared
        /// ordinally like the other strings.
        /// </summary>
        public string payment_method
        {
            get => _payment_method;
            set
            {
                if (string.Equals(_payment_method, value, StringComparison.Ordinal))
                {
                    return;
                }

                _payment_method = value;
                OnPropertyChanged("payment_method");
            }
        }

        public DateTime created_at
        {
            get => _created_at;
            set
            {
                if (DateTime.Equals(_created_at, value))
                {
                    return;
                }

                _created_at = value;
                OnPropertyChanged("created_at");
            }
        }

        public DateTime updated_at
        {
            get => _updated_at;
            set
            {
                if (DateTime.Equals(_updated_at, value))
                {
                    return;
                }

                _updated_at = value;
                OnPropertyChanged("updated_at");
            }
        }

        /// <summary>
        /// Separate reference from ResponseMundiPagg.customer; assigning a customer here leaves the
        /// root customer unchanged.
        /// </summary>
        public ResponseCustomer customer
        {
            get => _customer;
            set
            {
                if (Equals(_customer, value))
                {
                    return;
                }

                _customer = value;
                OnPropertyChanged("customer");
            }
        }

        public ResponseLastTransaction last_transaction
        {
            get => _last_transaction;
            set
            {
                // Uses static object.Equals like the other nested references, so assigning the
                // same transaction instance again is a no-op while any other instance, or null
                // over a set value, notifies.
                if (Equals(_last_transaction, value))
                {
                    return;
                }

                _last_transaction = value;
                OnPropertyChanged("last_transaction");
            }
        }
    }
}
