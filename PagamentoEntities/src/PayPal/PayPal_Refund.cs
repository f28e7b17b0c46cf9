/*
 * Holds one refund: its id and state strings, creation and update times, several amount objects,
 * the ids of the sale and parent payment, and a list of link descriptions. Every setter compares
 * the incoming value with the stored one using the comparison that fits its type and returns early
 * on a match. Otherwise it stores the value before calling the inherited OnPropertyChanged with
 * the property's name.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Refund : BaseDomain
    {
        private string id_;
        public string id
        {
            get { return id_; }
            set
            {
                if (string.Equals(id_, value, System.StringComparison.Ordinal)) { return; }
                id_ = value;
                OnPropertyChanged("id");
            }
        }

        /// <summary>
        /// DateTime is a value type, so an unset time reads as default(DateTime) rather than null
        /// and cannot be told apart from that value having been assigned.
        /// </summary>
        private System.DateTime create_time_;
        public System.DateTime create_time
        {
            get { return create_time_; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so assigning a UTC value
                // with the same ticks as a stored local or unspecified one returns early, keeps
                // the old Kind and raises nothing.
                if (System.DateTime.Equals(create_time_, value)) { return; }
                create_time_ = value;
                OnPropertyChanged("create_time");
            }
        }

        private System.DateTime update_time_;
        public System.DateTime update_time
        {
            get { return update_time_; }
            set
            {
                if (System.DateTime.Equals(update_time_, value)) { return; }
                update_time_ = value;
                OnPropertyChanged("update_time");
            }
        }

        private string state_;
        public string state
        {
            get { return state_; }
            set
            {
                if (string.Equals(state_, value, System.StringComparison.Ordinal)) { return; }
                state_ = value;
                OnPropertyChanged("state");
            }
        }

        private PayPal_Amount amount_;
        public PayPal_Amount amount
        {
            get { return amount_; }
            set
            {
                // Two nulls or the same instance count as equal; otherwise the amount type's own
                // Equals decides whether a new object is a change.
                if (object.Equals(amount_, value)) { return; }
                amount_ = value;
                OnPropertyChanged("amount");
            }
        }

        private PayPal_Refund_From_Transaction_Fee refund_from_transaction_fee_;
        public PayPal_Refund_From_Transaction_Fee refund_from_transaction_fee
        {
            get { return refund_from_transaction_fee_; }
            set
            {
                if (object.Equals(refund_from_transaction_fee_, value)) { return; }
                refund_from_transaction_fee_ = value;
                OnPropertyChanged("refund_from_transaction_fee");
            }
        }

        private PayPal_Total_Refunded_Amount total_refunded_amount_;
        public PayPal_Total_Refunded_Amount total_refunded_amount
        {
            get { return total_refunded_amount_; }
            set
            {
                if (object.Equals(total_refunded_amount_, value)) { return; }
                total_refunded_amount_ = value;
                OnPropertyChanged("total_refunded_amount");
            }
        }

        private PayPal_Refund_From_Received_Amount refund_from_received_amount_;
        public PayPal_Refund_From_Received_Amount refund_from_received_amount
        {
            get { return refund_from_received_amount_; }
            set
            {
                if (object.Equals(refund_from_received_amount_, value)) { return; }
                refund_from_received_amount_ = value;
                OnPropertyChanged("refund_from_received_amount");
            }
        }

        private string sale_id_;
        public string sale_id
        {
            get { return sale_id_; }
            set
            {
                // sale_id and parent_payment are plain strings, and nothing here checks them
                // against each other or against id.
                if (string.Equals(sale_id_, value, System.StringComparison.Ordinal)) { return; }
                sale_id_ = value;
                OnPropertyChanged("sale_id");
            }
        }

        private string parent_payment_;
        public string parent_payment
        {
            get { return parent_payment_; }
            set
            {
                if (string.Equals(parent_payment_, value, System.StringComparison.Ordinal)) { return; }
                parent_payment_ = value;
                OnPropertyChanged("parent_payment");
            }
        }

        private List<PayPal_Link_Description> links_;
        public List<PayPal_Link_Description> links
        {
            get { return links_; }
            set
            {
                // List<T> keeps the default Equals, so only assigning a different list instance
                // notifies; links added through the getter go unannounced.
                if (object.Equals(links_, value)) { return; }
                links_ = value;
                OnPropertyChanged("links");
            }
        }
    }
}
