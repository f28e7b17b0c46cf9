/*
 * Records one refund: its id, the payment it belongs to as a string, a decimal amount, a nested
 * RefundSourceMercadoPago, its creation time and a sequence number. Values reach the fields only
 * through setters, which skip equal input and otherwise call OnPropertyChanged.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Order
{
    public class RefundsMercadoPago : BaseDomain
    {
        private string _id;
        private string _payment_id;
        private decimal _amount;
        private RefundSourceMercadoPago _source;
        private DateTime _date_created;
        private string _unique_sequence_number;

        public string id
        {
            get { return _id; }
            set { if (string.Equals(_id, value, StringComparison.Ordinal)) return; _id = value; OnPropertyChanged("id"); }
        }

        public string payment_id
        {
            get { return _payment_id; }
            set { if (string.Equals(_payment_id, value, StringComparison.Ordinal)) return; _payment_id = value; OnPropertyChanged("payment_id"); }
        }

        public decimal amount
        {
            get { return _amount; }
            // decimal.Equals compares numeric value and not scale. Setting 10.00 over a stored
            // 10.0 is therefore skipped, and the stored value keeps its single decimal place.
            set { if (decimal.Equals(_amount, value)) return; _amount = value; OnPropertyChanged("amount"); }
        }

        public RefundSourceMercadoPago source
        {
            get { return _source; }
            // Replacing the source with another instance that holds the same fields still
            // notifies, unless the Equals that RefundSourceMercadoPago inherits from BaseDomain
            // compares contents.
            set { if (Equals(_source, value)) return; _source = value; OnPropertyChanged("source"); }
        }

        public DateTime date_created
        {
            get { return _date_created; }
            set { if (Equals(_date_created, value)) return; _date_created = value; OnPropertyChanged("date_created"); }
        }

        public string unique_sequence_number
        {
            get { return _unique_sequence_number; }
            set { if (string.Equals(_unique_sequence_number, value, StringComparison.Ordinal)) return; _unique_sequence_number = value; OnPropertyChanged("unique_sequence_number"); }
        }
    }
}
