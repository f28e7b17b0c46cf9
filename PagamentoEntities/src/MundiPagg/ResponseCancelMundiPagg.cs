/*
 * Holds a cancellation response as flat values plus nested ResponseCustomer and
 * ResponseLastTransaction objects and untyped metadata. Each setter first compares the new value
 * with the stored one, using the check suited to its type. Strings use ordinal comparison, amounts
 * use int.Equals, the optional paid and canceled times use Nullable.Equals, the creation and
 * update times use DateTime.Equals, and nested objects use object.Equals. Only on a difference
 * does the setter store the value and call OnPropertyChanged with the property name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class ResponseCancelMundiPagg : BaseDomain
    {
        private string idField;

        private string codeField;

        /// <summary>
        /// The three amounts are plain ints with no checks among them. Nothing enforces that
        /// paid_amount or canceled_amount stay within amount, and each starts at 0.
        /// </summary>
        private int amountField;

        private int paid_amountField;

        private int canceled_amountField;

        private string statusField;

        private string currencyField;

        private string payment_methodField;

        /// <summary>
        /// paid_at and canceled_at are nullable, so a response without those times can leave them
        /// null. created_at and updated_at fall back to default(DateTime) when never set.
        /// </summary>
        private Nullable<System.DateTime> paid_atField;

        private Nullable<System.DateTime> canceled_atField;

        private System.DateTime created_atField;

        private System.DateTime updated_atField;

        private ResponseCustomer customerField;

        private ResponseLastTransaction last_transactionField;

        /// <summary>
        /// metadata is typed as object, so any value or structure can be stored. The equality check
        /// then depends on whatever Equals that value's type defines.
        /// </summary>
        private object metadataField;
        

        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                if (string.Equals(this.idField, value, System.StringComparison.Ordinal))
                    return;

                this.idField = value;
                OnPropertyChanged("id");
            }
        }

        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                if (string.Equals(this.codeField, value, System.StringComparison.Ordinal))
                    return;

                this.codeField = value;
                OnPropertyChanged("code");
            }
        }

        public int amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                if ((this.amountField.Equals(value)))
                    return;

                this.amountField = value;
                OnPropertyChanged("amount");
            }
        }

        public int paid_amount
        {
            get
            {
                return this.paid_amountField;
            }
            set
            {
                if ((this.paid_amountField.Equals(value)))
                    return;

                this.paid_amountField = value;
                OnPropertyChanged("paid_amount");
            }
        }

        public int canceled_amount
        {
            get
            {
                return this.canceled_amountField;
            }
            set
            {
                // A fresh object holds 0, so assigning 0 is skipped. Assigning 1500 then notifies
                // once, and a second 1500 does not.
                if ((this.canceled_amountField.Equals(value)))
                    return;

                this.canceled_amountField = value;
                OnPropertyChanged("canceled_amount");
            }
        }

        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                if (string.Equals(this.statusField, value, System.StringComparison.Ordinal))
                    return;

                // status is compared ordinally, so a status that differs only by case is stored
                // and reported as a change.
                this.statusField = value;
                OnPropertyChanged("status");
            }
        }

        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                if (string.Equals(this.currencyField, value, System.StringComparison.Ordinal))
                    return;

                this.currencyField = value;
                OnPropertyChanged("currency");
            }
        }

        public string payment_method
        {
            get
            {
                return this.payment_methodField;
            }
            set
            {
                if (string.Equals(this.payment_methodField, value, System.StringComparison.Ordinal))
                    return;

                this.payment_methodField = value;
                OnPropertyChanged("payment_method");
            }
        }

        public Nullable<System.DateTime> paid_at
        {
            get
            {
                return this.paid_atField;
            }
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a value as unequal;
                // with both set it compares the DateTimes. Going from null to a time notifies, and
                // assigning the same time again does not.
                if (Nullable.Equals(this.paid_atField, value))
                    return;

                this.paid_atField = value;
                OnPropertyChanged("paid_at");
            }
        }

        public Nullable<System.DateTime> canceled_at
        {
            get
            {
                return this.canceled_atField;
            }
            set
            {
                if (Nullable.Equals(this.canceled_atField, value))
                    return;

                this.canceled_atField = value;
                OnPropertyChanged("canceled_at");
            }
        }

        public System.DateTime created_at
        {
            get
            {
                return this.created_atField;
            }
            set
            {
                // DateTime.Equals ignores Kind, so a UTC value and a local value holding the same
                // ticks count as equal and the second assignment is dropped.
                if (this.created_atField.Equals(value))
                    return;

                this.created_atField = value;
                OnPropertyChanged("created_at");
            }
        }

        public System.DateTime updated_at
        {
            get
            {
                return this.updated_atField;
            }
            set
            {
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
                // object.Equals first checks reference identity and null, then calls
                // ResponseCustomer's Equals. Setting null when the field is already null is
                // skipped.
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
            get {
                return this.metadataField;
            }
            set {
                // Boxed values such as two equal ints compare equal through their Equals, so
                // re-assigning them does not notify.
                if (object.Equals(this.metadataField, value))
                    return;

                this.metadataField = value;
                OnPropertyChanged("metadata");
            }
        }
    }
}
