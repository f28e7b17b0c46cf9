/*
 * Describes a stored card by its id, first six and last four digits, expiry month and year, and
 * creation and update times. The digits are kept as strings, so leading zeros survive. The numbers
 * and times are value types whose setters skip equal values and otherwise call OnPropertyChanged.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Order
{
    public class CardMercadoPago : BaseDomain
    {
        private int _id;
        private string _last_four_digits;
        private string _first_six_digits;
        private int _expiration_year;
        private int _expiration_month;
        private DateTime _date_created;
        private DateTime _date_last_updated;

        public int id
        {
            get { return _id; }
            set { if (_id == value) return; _id = value; OnPropertyChanged("id"); }
        }

        public string last_four_digits
        {
            get { return _last_four_digits; }
            // Ordinal comparison is exact and case-sensitive, and null and an empty string count
            // as different values.
            set { if (string.Equals(_last_four_digits, value, StringComparison.Ordinal)) return; _last_four_digits = value; OnPropertyChanged("last_four_digits"); }
        }

        public string first_six_digits
        {
            get { return _first_six_digits; }
            set { if (string.Equals(_first_six_digits, value, StringComparison.Ordinal)) return; _first_six_digits = value; OnPropertyChanged("first_six_digits"); }
        }

        public int expiration_year
        {
            get { return _expiration_year; }
            // Any int is stored as given, and a new instance reads 0 for both year and month until
            // they are set, so assigning 0 first raises nothing.
            set { if (_expiration_year == value) return; _expiration_year = value; OnPropertyChanged("expiration_year"); }
        }

        public int expiration_month
        {
            get { return _expiration_month; }
            set { if (_expiration_month == value) return; _expiration_month = value; OnPropertyChanged("expiration_month"); }
        }

        public DateTime date_created
        {
            get { return _date_created; }
            set { if (Equals(_date_created, value)) return; _date_created = value; OnPropertyChanged("date_created"); }
        }

        public DateTime date_last_updated
        {
            get { return _date_last_updated; }
            // As with date_created, DateTime equality ignores Kind, so only a change in ticks is
            // stored and reported.
            set { if (Equals(_date_last_updated, value)) return; _date_last_updated = value; OnPropertyChanged("date_last_updated"); }
        }
    }
}
