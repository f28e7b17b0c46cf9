/*
 * Holds a capture response with the same layout and setter pattern as ResponseCancelMundiPagg,
 * minus the canceled amount and canceled time. Unlike that class, paid_at here is a non-nullable
 * DateTime, so a response with no payment time cannot be told apart from default(DateTime),
 * midnight of 1 January year 1. Each setter exits when the value is equal under the check suited
 * to its type; otherwise it stores the value and calls OnPropertyChanged with the property name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class ResponseCaptureMundiPagg : BaseDomain
    {
        private string idField;

        private string codeField;

        private int amountField;

        private int paid_amountField;

        private string statusField;

        private string currencyField;

        private string payment_methodField;

        /// <summary>
        /// Code that reads paid_at must treat default(DateTime) as possibly unset, since this field
        /// cannot hold null.
        /// </summary>
        private System.DateTime paid_atField;

        private System.DateTime created_atField;

        private System.DateTime updated_atField;

        private ResponseCustomer customerField;

        private ResponseLastTransaction last_transactionField;

        private object metadataField;
        

        public string id { 
            get {
                return this.idField;
            } 
            set {
                // The id is compared ordinally, so an id re-sent with different letter case is
                // treated as a new value and notifies.
                if (string.Equals(this.idField, value, System.StringComparison.Ordinal))
                    return;

                this.idField = value;
                OnPropertyChanged("id");
            }
        }

        public string code { 
            get {
                return this.codeField;
            } 
            set {
                if (string.Equals(this.codeField, value, System.StringComparison.Ordinal))
                    return;

                this.codeField = value;
                OnPropertyChanged("code");
            }
        }

        public int amount { 
            get {
                return this.amountField;
            } 
            set {
                // amount and paid_amount start at 0 and are not tied to each other in this class.
                // A paid_amount larger than amount is stored without complaint.
                if ((this.amountField.Equals(value)))
                    return;

                this.amountField = value;
                OnPropertyChanged("amount");
            }
        }

        public int paid_amount { 
            get {
                return this.paid_amountField;
            } 
            set {
                if ((this.paid_amountField.Equals(value)))
                    return;

                this.paid_amountField = value;
                OnPropertyChanged("paid_amount");
            }
        }

        public string status { 
            get {
                return this.statusField;
            } 
            set {
                if (string.Equals(this.statusField, value, System.StringComparison.Ordinal))
                    return;

                this.statusField = value;
                // Status text is stored verbatim; no set of allowed values is enforced here.
                OnPropertyChanged("status");
            }
        }

        public string currency { 
            get {
                return this.currencyField;
            } 
            set {
                if (string.Equals(this.currencyField, value, System.StringComparison.Ordinal))
                    return;

                this.currencyField = value;
                OnPropertyChanged("currency");
            }
        }

        public string payment_method { 
            get {
                return this.payment_methodField;
            } 
            set {
                if (string.Equals(this.payment_methodField, value, System.StringComparison.Ordinal))
                    return;

                this.payment_methodField = value;
                OnPropertyChanged("payment_method");
            }
        }

        public System.DateTime paid_at { 
            get {
                return this.paid_atField;
            } 
            set {
                // DateTime.Equals compares ticks only. Re-assigning the same instant with a
                // different Kind is skipped, but a value one tick later is stored and notifies.
                if (this.paid_atField.Equals(value))
                    return;

                this.paid_atField = value;
                OnPropertyChanged("paid_at");
            }
        }

        public System.DateTime created_at { 
            get {
                return this.created_atField;
            } 
            set {
                if (this.created_atField.Equals(value))
                    return;

                this.created_atField = value;
                OnPropertyChanged("created_at");
            }
        }

        public System.DateTime updated_at { 
            get {
                return this.updated_atField;
            } 
            set {
                if (this.updated_atField.Equals(value))
                    return;

                this.updated_atField = value;
                OnPropertyChanged("updated_at");
            }
        }

        public ResponseCustomer customer
        {
            get
            {
                return this.customerField;
            }
            set
            {
                // Assigning a new instance notifies only if ResponseCustomer's Equals reports a
                // difference, or, when that type has no override, only if the reference differs.
                // Edits inside the held customer never reach this setter.
                if (object.Equals(this.customerField, value))
                    return;

                this.customerField = value;
                OnPropertyChanged("customer");
            }
        }

        public ResponseLastTransaction last_transaction
        {
            get {
                return this.last_transactionField;
            }
            set {
                if (object.Equals(this.last_transactionField, value))
                    return;

                this.last_transactionField = value;
                OnPropertyChanged("last_transaction");
            }
        }

        public object metadata
        {
            get
            {
                return this.metadataField;
            }
            set
            {
                // metadata is an untyped object, so what counts as unchanged is decided by the
                // Equals of whatever value is stored. For types that do not override Equals, that
                // is reference identity.
                if (object.Equals(this.metadataField, value))
                    return;

                this.metadataField = value;
                OnPropertyChanged("metadata");
            }
        }
    }
}
