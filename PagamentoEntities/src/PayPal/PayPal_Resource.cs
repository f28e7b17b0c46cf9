/*
 * Holds a payment resource's identifiers, state, amount, timestamps, eligibility flags and link
 * list. Strings are compared ordinally, dates with DateTime.Equals and objects with object.Equals.
 * A setter calls OnPropertyChanged with the literal property name only after the stored value
 * actually changes. If a property is renamed, its string literal must be renamed too, or listeners
 * receive a name that no longer exists.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Resource : BaseDomain
    {
        string _parent_payment;
        /// <summary>
        /// DateTime.Equals compares ticks and ignores Kind. Assigning the same instant with a
        /// different Kind therefore returns early, and the stored Kind is left unchanged.
        /// </summary>
        DateTime _update_time;
        PayPal_Amount _amount;
        string _payment_mode;
        /// <summary>
        /// An unassigned date stays DateTime.MinValue rather than null, because DateTime is a value
        /// type.
        /// </summary>
        DateTime _valid_until;
        DateTime _create_time;
        string _protection_eligibility_type;
        string _protection_eligibility;
        /// <summary>
        /// List&lt;PayPal_Link&gt; does not override Equals, so the setter checks reference
        /// identity. Adding or removing links in the stored list raises no notification; only
        /// assigning a different list instance does.
        /// </summary>
        List<PayPal_Link> _links;
        string _id;
        string _state;

        public string parent_payment
        {
            get { return _parent_payment; }
            set { if (string.Equals(_parent_payment, value, StringComparison.Ordinal)) return; _parent_payment = value; this.OnPropertyChanged("parent_payment"); }
        }

        public DateTime update_time
        {
            get { return _update_time; }
            set { if (DateTime.Equals(_update_time, value)) return; _update_time = value; this.OnPropertyChanged("update_time"); }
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

        public DateTime valid_until
        {
            get { return _valid_until; }
            set { if (DateTime.Equals(_valid_until, value)) return; _valid_until = value; this.OnPropertyChanged("valid_until"); }
        }

        public DateTime create_time
        {
            get { return _create_time; }
            set { if (DateTime.Equals(_create_time, value)) return; _create_time = value; this.OnPropertyChanged("create_time"); }
        }

        public string protection_eligibility_type
        {
            get { return _protection_eligibility_type; }
            set { if (string.Equals(_protection_eligibility_type, value, StringComparison.Ordinal)) return; _protection_eligibility_type = value; this.OnPropertyChanged("protection_eligibility_type"); }
        }

        public string protection_eligibility
        {
            get { return _protection_eligibility; }
            set { if (string.Equals(_protection_eligibility, value, StringComparison.Ordinal)) return; _protection_eligibility = value; this.OnPropertyChanged("protection_eligibility"); }
        }

        public List<PayPal_Link> links
        {
            get { return _links; }
            set { if (Equals(_links, value)) return; _links = value; this.OnPropertyChanged("links"); }
        }

        public string id
        {
            get { return _id; }
            // id and state are plain strings with ordinal equality, so "approved" and "APPROVED"
            // are different values.
            set { if (string.Equals(_id, value, StringComparison.Ordinal)) return; _id = value; this.OnPropertyChanged("id"); }
        }

        public string state
        {
            get { return _state; }
            set { if (string.Equals(_state, value, StringComparison.Ordinal)) return; _state = value; this.OnPropertyChanged("state"); }
        }
    }
}
