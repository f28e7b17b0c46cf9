/*
 * Carries the fields of an incoming notification: its id, live flag, type, action, creation time,
 * two integer ids and a nested NotificarionMercadoPagoData. Every setter follows one pattern. It
 * compares the new value with the stored one and returns when they match; otherwise it stores the
 * value and calls OnPropertyChanged with the property's name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Notification
{
    public class NotificationMercadoPago : BaseDomain
    {
        private string _id;
        private bool _live_mode;
        private string _type;
        private DateTime _date_created;
        private int _application_id;
        private int _user_id;
        private string _action;
        private NotificarionMercadoPagoData _data;

        public string id
        {
            get { return _id; }
            set { if (string.Equals(_id, value, StringComparison.Ordinal)) return; _id = value; OnPropertyChanged("id"); }
        }

        public bool live_mode
        {
            get { return _live_mode; }
            // A new instance starts with false, so assigning false first raises nothing; only
            // assigning true does.
            set { if (_live_mode == value) return; _live_mode = value; OnPropertyChanged("live_mode"); }
        }

        public string type
        {
            get { return _type; }
            set { if (string.Equals(_type, value, StringComparison.Ordinal)) return; _type = value; OnPropertyChanged("type"); }
        }

        public DateTime date_created
        {
            get { return _date_created; }
            // Equals on two DateTime values compares ticks only, so a value that differs just in
            // Kind counts as unchanged and is not stored.
            set { if (Equals(_date_created, value)) return; _date_created = value; OnPropertyChanged("date_created"); }
        }

        public int application_id
        {
            get { return _application_id; }
            set { if (_application_id == value) return; _application_id = value; OnPropertyChanged("application_id"); }
        }

        public int user_id
        {
            get { return _user_id; }
            set { if (_user_id == value) return; _user_id = value; OnPropertyChanged("user_id"); }
        }

        public string action
        {
            get { return _action; }
            set { if (string.Equals(_action, value, StringComparison.Ordinal)) return; _action = value; OnPropertyChanged("action"); }
        }

        public NotificarionMercadoPagoData data
        {
            get { return _data; }
            // The comparison goes through object.Equals, so it depends on how
            // NotificarionMercadoPagoData defines Equals; reassigning the same instance raises
            // nothing, and edits inside the nested object never pass through this setter.
            set { if (Equals(_data, value)) return; _data = value; OnPropertyChanged("data"); }
        }
    }
}
