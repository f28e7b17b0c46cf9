/*
 * Models a sale: its id, state, amount, payment mode, reason code, eligibility, fee, parent
 * payment, timestamps, links and soft descriptor. Every property follows one pattern. The setter
 * compares the new value with the backing field, returns if they are equal, and otherwise writes
 * the field and passes the property name to OnPropertyChanged. The field is written before the
 * notification, so a handler that reads the property sees the new value.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Sale : BaseDomain
    {
        string _id;
        string _state;
        PayPal_Amount _amount;
        string _payment_mode;
        string _reason_code;
        string _protection_eligibility;
        PayPal_Transaction_Fee _transaction_fee;
        string _parent_payment;
        /// <summary>
        /// Dates are compared by ticks only. Two DateTime values for the same moment but different
        /// Kind count as equal, so the second assignment is ignored.
        /// </summary>
        DateTime _create_time;
        DateTime _update_time;
        /// <summary>
        /// List equality is by reference. Two separate lists with identical links still count as a
        /// change, while editing the current list in place raises nothing.
        /// </summary>
        List<PayPal_Link_Description> _links;
        string _soft_descriptor;

        public string id
        {
            get { return _id; }
            // An id of null and an id of any text are unequal under ordinal comparison, so
            // clearing a set id notifies.
            set { if (string.Equals(_id, value, StringComparison.Ordinal)) return; _id = value; this.OnPropertyChanged("id"); }
        }

        public string state
        {
            get { return _state; }
            set { if (string.Equals(_state, value, StringComparison.Ordinal)) return; _state = value; this.OnPropertyChanged("state"); }
        }

        public PayPal_Amount amount
        {
            get { return _amount; }
            set { if (Equals(_amount, value)) return; _amount = value; this.OnPropertyChanged("amount"); }
        }

        public string payment_mode
        {
            get { return _payment_mode; }
            set { if (string.Equals(_payment_mode, value, StringComparison.Ordinal)) return; _payment_mode = value; this.OnPropertyChanged("payment_mode"); }
        }

        public string reason_code
        {
            get { return _reason_code; }
            set { if (string.Equals(_reason_code, value, StringComparison.Ordinal)) return; _reason_code = value; this.OnPropertyChanged("reason_code"); }
        }

        public string protection_eligibility
        {
            get { return _protection_eligibility; }
            set { if (string.Equals(_protection_eligibility, value, StringComparison.Ordinal)) return; _protection_eligibility = value; this.OnPropertyChanged("protection_eligibility"); }
        }

        public PayPal_Transaction_Fee transaction_fee
        {
            get { return _transaction_fee; }
            // Replacing the fee with another instance notifies unless that type's Equals says the
            // two are equal.
            set { if (Equals(_transaction_fee, value)) return; _transaction_fee = value; this.OnPropertyChanged("transaction_fee"); }
        }

        public string parent_payment
        {
            get { return _parent_payment; }
            set { if (string.Equals(_parent_payment, value, StringComparison.Ordinal)) return; _parent_payment = value; this.OnPropertyChanged("parent_payment"); }
        }

        public DateTime create_time
        {
            get { return _create_time; }
            set { if (DateTime.Equals(_create_time, value)) return; _create_time = value; this.OnPropertyChanged("create_time"); }
        }

        public DateTime update_time
        {
            get { return _update_time; }
            set { if (DateTime.Equals(_update_time, value)) return; _update_time = value; this.OnPropertyChanged("update_time"); }
        }

        public List<PayPal_Link_Description> links
        {
            get { return _links; }
            set { if (Equals(_links, value)) return; _links = value; this.OnPropertyChanged("links"); }
        }

        public string soft_descriptor
        {
            get { return _soft_descriptor; }
            set { if (string.Equals(_soft_descriptor, value, StringComparison.Ordinal)) return; _soft_descriptor = value; this.OnPropertyChanged("soft_descriptor"); }
        }
    }
}
