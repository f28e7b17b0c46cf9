/*
 * Describes one bank account as text fields plus a list of identifier objects. Every setter uses
 * the same guard: compare the incoming value with the backing field and return early on equality.
 * Otherwise it stores the value and calls OnPropertyChanged with the property's snake_case name,
 * so listeners hear only of real changes.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Bank_Details : BaseDomain
	{
        private string _Nick_Name;
        public string nick_name
        {
            get
            {
                return this._Nick_Name;
            }
            set
            {
                if (String.Equals(this._Nick_Name, value, System.StringComparison.Ordinal))
                    return;
                this._Nick_Name = value;
                this.OnPropertyChanged("nick_name");
            }
        }

        private string _Account_Number;
        public string account_number
        {
            get
            {
                return this._Account_Number;
            }
            set
            {
                // The account number is kept as text, so leading zeros survive and "0012" and "12"
                // are different values, each of which triggers a notification.
                if (String.Equals(this._Account_Number, value, System.StringComparison.Ordinal))
                    return;
                this._Account_Number = value;
                this.OnPropertyChanged("account_number");
            }
        }

        private string _Account_Type;
        public string account_type
        {
            get
            {
                return this._Account_Type;
            }
            set
            {
                if (String.Equals(this._Account_Type, value, System.StringComparison.Ordinal))
                    return;
                this._Account_Type = value;
                this.OnPropertyChanged("account_type");
            }
        }

        private string _Currency_Code;
        public string currency_code
        {
            get
            {
                return this._Currency_Code;
            }
            set
            {
                // Ordinal comparison makes the currency code case-sensitive: switching "brl" to
                // "BRL" stores the new text and notifies.
                if (String.Equals(this._Currency_Code, value, System.StringComparison.Ordinal))
                    return;
                this._Currency_Code = value;
                this.OnPropertyChanged("currency_code");
            }
        }

        private List<PayPal_Identifier> _Identifiers;
        public List<PayPal_Identifier> identifiers
        {
            get
            {
                return this._Identifiers;
            }
            set
            {
                // List<T> does not override Equals, so this check is reference identity. Assigning
                // a new list with the same items notifies, while adding or removing items in the
                // existing list raises nothing here.
                if (Object.Equals(this._Identifiers, value))
                    return;
                this._Identifiers = value;
                this.OnPropertyChanged("identifiers");
            }
        }

    }
}
