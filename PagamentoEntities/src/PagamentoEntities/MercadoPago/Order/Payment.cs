/*
 * Records a payment's state: a long id, integer amounts for the transaction, total paid, shipping
 * and refunds, currency and status strings, and creation, approval and last-modified timestamps.
 * Each setter returns early when the incoming value equals the stored one, so OnPropertyChanged
 * runs only on a real change. The amounts are int, so a value such as 10.75 can only arrive
 * through an explicit cast, which truncates it to 10. The class does not relate total_paid_amount,
 * shipping_cost and amount_refunded to one another.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
    public class Payment : BaseDomain
    {
        /// <summary>
        /// The id is stored as a long, so ids above int.MaxValue (2,147,483,647) fit.
        /// </summary>
        private long _id;
        private int _transaction_amount;
        private int _total_paid_amount;
        private int _shipping_cost;
        private string _currency_id;
        private string _status;
        private string _status_detail;
        private string _operation_type;
        private DateTime _date_approved;
        private DateTime _date_created;
        private DateTime _last_modified;
        private int _amount_refunded;

        public long id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged("id");
            }
        }
        public int transaction_amount
        {
            get { return _transaction_amount; }
            set
            {
                // Every amount field starts at 0, so assigning 0 to a new instance raises no
                // change.
                if (_transaction_amount == value)
                    return;
                _transaction_amount = value;
                OnPropertyChanged("transaction_amount");
            }
        }
        public int total_paid_amount
        {
            get { return _total_paid_amount; }
            set
            {
                if (_total_paid_amount == value)
                    return;
                _total_paid_amount = value;
                OnPropertyChanged("total_paid_amount");
            }
        }
        public int shipping_cost
        {
            get { return _shipping_cost; }
            set
            {
                if (_shipping_cost == value)
                    return;
                _shipping_cost = value;
                OnPropertyChanged("shipping_cost");
            }
        }
        public string currency_id
        {
            get { return _currency_id; }
            set
            {
                // currency_id is a free string; the setter checks neither its format nor its
                // length.
                if (string.Equals(_currency_id, value, System.StringComparison.Ordinal))
                    return;
                _currency_id = value;
                OnPropertyChanged("currency_id");
            }
        }
        public string status
        {
            get { return _status; }
            set
            {
                // status and status_detail compare ordinally, so a difference in case alone counts
                // as a change.
                if (string.Equals(_status, value, System.StringComparison.Ordinal))
                    return;
                _status = value;
                OnPropertyChanged("status");
            }
        }
        public string status_detail
        {
            get { return _status_detail; }
            set
            {
                if (string.Equals(_status_detail, value, System.StringComparison.Ordinal))
                    return;
                _status_detail = value;
                OnPropertyChanged("status_detail");
            }
        }
        public string operation_type
        {
            get { return _operation_type; }
            set
            {
                if (string.Equals(_operation_type, value, System.StringComparison.Ordinal))
                    return;
                _operation_type = value;
                OnPropertyChanged("operation_type");
            }
        }
        public DateTime date_approved
        {
            get { return _date_approved; }
            set
            {
                // DateTime fields default to DateTime.MinValue, so an unset approval date reads as
                // that value rather than null; DateTime.Equals compares ticks and ignores Kind.
                if (DateTime.Equals(_date_approved, value))
                    return;
                _date_approved = value;
                OnPropertyChanged("date_approved");
            }
        }
        public DateTime date_created
        {
            get { return _date_created; }
            set
            {
                if (DateTime.Equals(_date_created, value))
                    return;
                _date_created = value;
                OnPropertyChanged("date_created");
            }
        }
        public DateTime last_modified
        {
            get { return _last_modified; }
            set
            {
                // last_modified changes only through this setter; nothing here updates it when
                // other fields change.
                if (DateTime.Equals(_last_modified, value))
                    return;
                _last_modified = value;
                OnPropertyChanged("last_modified");
            }
        }
        public int amount_refunded
        {
            get { return _amount_refunded; }
            set
            {
                if (_amount_refunded == value)
                    return;
                _amount_refunded = value;
                OnPropertyChanged("amount_refunded");
            }
        }

    }
}
