/*
 * Aggregates one transaction: amount, payee, item list, descriptive strings, related resources and
 * payment options. Nested objects are held by reference, so edits made inside them do not pass
 * through these setters and raise no "amount" or "payee" notification here. Only reassigning a
 * property to a value that is not equal triggers OnPropertyChanged on this object.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Transaction : BaseDomain
    {
        PayPal_Amount _amount;
        PayPal_Payee _payee;
        PayPal_Item_List _item_list;
        string _description;
        string _custom;
        string _invoice_number;
        string _soft_descriptor;
        /// <summary>
        /// The related-resources list is compared by reference. Appending a resource to the current
        /// list notifies nobody; assigning a new list raises "related_resources".
        /// </summary>
        List<PayPal_Related_Resources> _related_resources;
        PayPal_Payment_Options _payment_options;

        public PayPal_Amount amount
        {
            get { return _amount; }
            // object.Equals(null, x) is false for a non-null x, so the first assignment of an
            // amount always notifies.
            set { if (Equals(_amount, value)) return; _amount = value; this.OnPropertyChanged("amount"); }
        }

        public PayPal_Payee payee
        {
            get { return _payee; }
            set { if (Equals(_payee, value)) return; _payee = value; this.OnPropertyChanged("payee"); }
        }

        public PayPal_Item_List item_list
        {
            get { return _item_list; }
            set { if (Equals(_item_list, value)) return; _item_list = value; this.OnPropertyChanged("item_list"); }
        }

        public string description
        {
            get { return _description; }
            set { if (string.Equals(_description, value, StringComparison.Ordinal)) return; _description = value; this.OnPropertyChanged("description"); }
        }

        public string custom
        {
            get { return _custom; }
            // custom and invoice_number are free text compared ordinally; trailing spaces or case
            // differences count as new values.
            set { if (string.Equals(_custom, value, StringComparison.Ordinal)) return; _custom = value; this.OnPropertyChanged("custom"); }
        }

        public string invoice_number
        {
            get { return _invoice_number; }
            set { if (string.Equals(_invoice_number, value, StringComparison.Ordinal)) return; _invoice_number = value; this.OnPropertyChanged("invoice_number"); }
        }

        public string soft_descriptor
        {
            get { return _soft_descriptor; }
            set { if (string.Equals(_soft_descriptor, value, StringComparison.Ordinal)) return; _soft_descriptor = value; this.OnPropertyChanged("soft_descriptor"); }
        }

        public List<PayPal_Related_Resources> related_resources
        {
            get { return _related_resources; }
            set { if (Equals(_related_resources, value)) return; _related_resources = value; this.OnPropertyChanged("related_resources"); }
        }

        public PayPal_Payment_Options payment_options
        {
            get { return _payment_options; }
            set { if (Equals(_payment_options, value)) return; _payment_options = value; this.OnPropertyChanged("payment_options"); }
        }
    }
}
