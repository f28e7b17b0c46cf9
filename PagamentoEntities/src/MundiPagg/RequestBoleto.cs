/*
 * Holds the text fields and due date of a boleto request. Each one sits behind a setter that skips
 * unchanged values and otherwise stores the new value and calls the inherited OnPropertyChanged
 * with the property name. No member checks the values against each other, so any combination,
 * including nulls, is accepted.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestBoleto : BaseDomain
    {
        private string bankField;

        private string instructionsField;

        /// <summary>
        /// Left unset, this stays default(DateTime), midnight of 1 January year 1, so an unassigned
        /// due date cannot be told apart from that value.
        /// </summary>
        private System.DateTime due_atField;

        private string nosso_numeroField;

        private string typeField;

        private string document_numberField;

        public string bank
        {
            get
            {
                return this.bankField;
            }
            set
            {
                if (string.Equals(this.bankField, value, System.StringComparison.Ordinal))
                    return;

                this.bankField = value;
                OnPropertyChanged("bank");
            }
        }

        public string instructions
        {
            get
            {
                return this.instructionsField;
            }
            set
            {
                if (string.Equals(this.instructionsField, value, System.StringComparison.Ordinal))
                    return;

                this.instructionsField = value;
                OnPropertyChanged("instructions");
            }
        }

        public System.DateTime due_at
        {
            get
            {
                return this.due_atField;
            }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. Moving from a Utc value to
                // a Local value with the same ticks is therefore treated as no change and raises
                // no notification. Assigning default(DateTime) to a fresh object likewise notifies
                // nothing.
                if (System.DateTime.Equals(this.due_atField, value))
                    return;

                this.due_atField = value;
                OnPropertyChanged("due_at");
            }
        }

        public string nosso_numero
        {
            get
            {
                return this.nosso_numeroField;
            }
            set
            {
                // nosso_numero is compared ordinally, so an added leading zero or space counts as
                // a new value and notifies.
                if (string.Equals(this.nosso_numeroField, value, System.StringComparison.Ordinal))
                    return;

                this.nosso_numeroField = value;
                OnPropertyChanged("nosso_numero");
            }
        }

        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                if (string.Equals(this.typeField, value, System.StringComparison.Ordinal))
                    return;

                this.typeField = value;
                OnPropertyChanged("type");
            }
        }

        public string document_number
        {
            get
            {
                return this.document_numberField;
            }
            set
            {
                if (string.Equals(this.document_numberField, value, System.StringComparison.Ordinal))
                    return;

                this.document_numberField = value;
                OnPropertyChanged("document_number");
            }
        }
    }
}
