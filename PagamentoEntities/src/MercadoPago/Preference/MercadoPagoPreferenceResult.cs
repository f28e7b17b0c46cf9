/*
 * Holds the data returned for a payment preference: collector and client ids, operation type,
 * items and payer, return and notification settings, marketplace name and fee, statement
 * descriptor, external reference, an expiry window, creation time, the preference id and two init
 * points. The class only stores values. Each of its nineteen properties compares the incoming
 * value with its field and returns on a match; otherwise it writes the field and calls
 * OnPropertyChanged with the property's name.
 */
using System;
using System.Collections.Generic;
using PagamentoEntities.MercadoPago.Order;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Preference
{
    public class MercadoPagoPreferenceResult : BaseDomain
    {
        private int _collector_id;
        private string _operation_type;
        private List<MercadoPagoItem> _items;
        private Payer _payer;
        private string _auto_return;
        private string _client_id;
        private string _marketplace;
        private int _marketplace_fee;
        private string _notification_url;
        private string _statement_descriptor;
        private string _external_reference;
        private string _additional_info;
        private bool _expires;
        /// <summary>
        /// Both bounds are nullable, so a missing bound stays null; nothing here ties them to
        /// expires or checks that from comes before to.
        /// </summary>
        private DateTime? _expiration_date_from;
        private DateTime? _expiration_date_to;
        private DateTime _date_created;
        private string _id;
        private string _init_point;
        private string _sandbox_init_point;

        public int collector_id
        {
            get { return _collector_id; }
            // 0 is both the default and a valid assignment, so setting 0 on a new instance raises
            // nothing.
            set { if (_collector_id == value) return; _collector_id = value; OnPropertyChanged("collector_id"); }
        }

        public string operation_type
        {
            get { return _operation_type; }
            set { if (string.Equals(_operation_type, value, StringComparison.Ordinal)) return; _operation_type = value; OnPropertyChanged("operation_type"); }
        }

        public List<MercadoPagoItem> items
        {
            get { return _items; }
            // Only a different list instance counts as a change, so mutating the list in place
            // does not notify.
            set { if (Equals(_items, value)) return; _items = value; OnPropertyChanged("items"); }
        }

        public Payer payer
        {
            get { return _payer; }
            set { if (Equals(_payer, value)) return; _payer = value; OnPropertyChanged("payer"); }
        }

        public string auto_return
        {
            get { return _auto_return; }
            set { if (string.Equals(_auto_return, value, StringComparison.Ordinal)) return; _auto_return = value; OnPropertyChanged("auto_return"); }
        }

        public string client_id
        {
            get { return _client_id; }
            set { if (string.Equals(_client_id, value, StringComparison.Ordinal)) return; _client_id = value; OnPropertyChanged("client_id"); }
        }

        public string marketplace
        {
            get { return _marketplace; }
            set { if (string.Equals(_marketplace, value, StringComparison.Ordinal)) return; _marketplace = value; OnPropertyChanged("marketplace"); }
        }

        public int marketplace_fee
        {
            get { return _marketplace_fee; }
            // The fee is an int, so a fractional fee such as 2.5 must be converted by the caller
            // before it can be assigned.
            set { if (_marketplace_fee == value) return; _marketplace_fee = value; OnPropertyChanged("marketplace_fee"); }
        }

        public string notification_url
        {
            get { return _notification_url; }
            set { if (string.Equals(_notification_url, value, StringComparison.Ordinal)) return; _notification_url = value; OnPropertyChanged("notification_url"); }
        }

        public string statement_descriptor
        {
            get { return _statement_descriptor; }
            set { if (string.Equals(_statement_descriptor, value, StringComparison.Ordinal)) return; _statement_descriptor = value; OnPropertyChanged("statement_descriptor"); }
        }

        public string external_reference
        {
            get { return _external_reference; }
            set { if (string.Equals(_external_reference, value, StringComparison.Ordinal)) return; _external_reference = value; OnPropertyChanged("external_reference"); }
        }

        public string additional_info
        {
            get { return _additional_info; }
            // This is a plain string, not an AdditionalInfoMercadoPago object; ordinal comparison
            // decides whether it changed.
            set { if (string.Equals(_additional_info, value, StringComparison.Ordinal)) return; _additional_info = value; OnPropertyChanged("additional_info"); }
        }

        public bool expires
        {
            get { return _expires; }
            // Setting expires does not touch expiration_date_from or expiration_date_to; each of
            // those properties notifies on its own.
            set { if (_expires == value) return; _expires = value; OnPropertyChanged("expires"); }
        }

        public DateTime? expiration_date_from
        {
            get { return _expiration_date_from; }
            // Equals treats null and null as equal, so clearing an already empty bound raises
            // nothing; a value against null always counts as a change.
            set { if (Equals(_expiration_date_from, value)) return; _expiration_date_from = value; OnPropertyChanged("expiration_date_from"); }
        }

        public DateTime? expiration_date_to
        {
            get { return _expiration_date_to; }
            set { if (Equals(_expiration_date_to, value)) return; _expiration_date_to = value; OnPropertyChanged("expiration_date_to"); }
        }

        public DateTime date_created
        {
            get { return _date_created; }
            set { if (Equals(_date_created, value)) return; _date_created = value; OnPropertyChanged("date_created"); }
        }

        public string id
        {
            get { return _id; }
            // The preference id is a string compared ordinally, separate from the int collector_id
            // and the string client_id.
            set { if (string.Equals(_id, value, StringComparison.Ordinal)) return; _id = value; OnPropertyChanged("id"); }
        }

        public string init_point
        {
            get { return _init_point; }
            // init_point and sandbox_init_point are independent strings; setting one never changes
            // the other or notifies for it.
            set { if (string.Equals(_init_point, value, StringComparison.Ordinal)) return; _init_point = value; OnPropertyChanged("init_point"); }
        }

        public string sandbox_init_point
        {
            get { return _sandbox_init_point; }
            set { if (string.Equals(_sandbox_init_point, value, StringComparison.Ordinal)) return; _sandbox_init_point = value; OnPropertyChanged("sandbox_init_point"); }
        }
    }
}
