/*
 * Holds the string fields of the object that RequestAuthentication exposes as threed_secure,
 * nested under a credit or debit card request. All eight properties follow one pattern: an ordinal
 * equality check that exits early, then the store, then OnPropertyChanged with the property's own
 * name. No setter validates format, so addresses and identifiers are kept exactly as given,
 * including null or empty text.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestTheedSecure : BaseDomain
    {
        private string mpiField;

        private string eciField;

        private string cavvField;

        private string transaction_idField;

        private string ds_transaction_idField;

        private string versionField;

        private string redirect_urlField;

        private string success_urlField;


        public string mpi
        {
            get
            {
                return this.mpiField;
            }
            set
            {
                // Because the comparison is ordinal, values that differ only in case or in
                // trailing whitespace are distinct, and each assignment of such a variant raises a
                // notification.
                if (string.Equals(this.mpiField, value, System.StringComparison.Ordinal))
                    return;

                this.mpiField = value;
                OnPropertyChanged("mpi");
            }
        }

        public string eci
        {
            get
            {
                return this.eciField;
            }
            set
            {
                if (string.Equals(this.eciField, value, System.StringComparison.Ordinal))
                    return;

                this.eciField = value;
                OnPropertyChanged("eci");
            }
        }

        public string cavv
        {
            get
            {
                return this.cavvField;
            }
            set
            {
                if (string.Equals(this.cavvField, value, System.StringComparison.Ordinal))
                    return;

                this.cavvField = value;
                OnPropertyChanged("cavv");
            }
        }

        public string transaction_id
        {
            get
            {
                return this.transaction_idField;
            }
            set
            {
                if (string.Equals(this.transaction_idField, value, System.StringComparison.Ordinal))
                    return;

                this.transaction_idField = value;
                OnPropertyChanged("transaction_id");
            }
        }

        public string ds_transaction_id
        {
            get
            {
                return this.ds_transaction_idField;
            }
            set
            {
                if (string.Equals(this.ds_transaction_idField, value, System.StringComparison.Ordinal))
                    return;

                this.ds_transaction_idField = value;
                OnPropertyChanged("ds_transaction_id");
            }
        }

        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                // version is a string, not a number, so "2.1" and "2.1.0" differ and are each
                // stored as given.
                if (string.Equals(this.versionField, value, System.StringComparison.Ordinal))
                    return;

                this.versionField = value;
                OnPropertyChanged("version");
            }
        }
        public string redirect_url
        {
            get
            {
                return this.redirect_urlField;
            }
            set
            {
                // Addresses are compared as raw text, so a trailing slash or different letter case
                // in the same address counts as a change.
                if (string.Equals(this.redirect_urlField, value, System.StringComparison.Ordinal))
                    return;

                this.redirect_urlField = value;
                OnPropertyChanged("redirect_url");
            }
        }

        public string success_url
        {
            get
            {
                return this.success_urlField;
            }
            set
            {
                if (string.Equals(this.success_urlField, value, System.StringComparison.Ordinal))
                    return;

                // Setting null on a fresh object is skipped because the field already starts null.
                // Setting the empty string is stored and notifies.
                this.success_urlField = value;
                OnPropertyChanged("success_url");
            }
        }
    }

}
