/*
 * Models a billing agreement as returned data: id, state and description text; nested payer, plan
 * and merchant objects; a list of link descriptions; a token id; and creation and update times.
 * Each property wraps a private field, and its setter first compares old and new values, ordinally
 * for strings and via Object.Equals for objects and lists. Equal values return early; only a real
 * change stores the value and raises OnPropertyChanged with the property's public name. Nothing
 * here checks the values, so any text, null included, is accepted.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Billing_Agreements : BaseDomain
	{
        private string _Id;
        public string id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if (String.Equals(this._Id, value, System.StringComparison.Ordinal))
                    return;
                this._Id = value;
                this.OnPropertyChanged("id");
            }
        }

        private string _State;
        public string state
        {
            get
            {
                return this._State;
            }
            set
            {
                // State is free text compared ordinally, so "ACTIVE" and "Active" are distinct
                // values and moving between them notifies.
                if (String.Equals(this._State, value, System.StringComparison.Ordinal))
                    return;
                this._State = value;
                this.OnPropertyChanged("state");
            }
        }

        private string _Description;
        public string description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if (String.Equals(this._Description, value, System.StringComparison.Ordinal))
                    return;
                this._Description = value;
                this.OnPropertyChanged("description");
            }
        }

        private PayPal_Payer _Payer;
        public PayPal_Payer payer
        {
            get
            {
                return this._Payer;
            }
            set
            {
                // Payer, plan and merchant use Object.Equals, which treats the same reference or
                // two nulls as equal and otherwise calls the object's own Equals.
                if (Object.Equals(this._Payer, value))
                    return;
                this._Payer = value;
                this.OnPropertyChanged("payer");
            }
        }

        private PayPal_Plan _Plan;
        public PayPal_Plan plan
        {
            get
            {
                return this._Plan;
            }
            set
            {
                if (Object.Equals(this._Plan, value))
                    return;
                this._Plan = value;
                this.OnPropertyChanged("plan");
            }
        }

        /// <summary>
        /// The field name differs from the public name; the notification uses "links", matching the
        /// property rather than the field.
        /// </summary>
        private List<PayPal_Link_Description> _Link_Description;
        public List<PayPal_Link_Description> links
        {
            get
            {
                return this._Link_Description;
            }
            set
            {
                // List has reference equality, so only replacing the list object notifies; editing
                // the existing list's items in place does not.
                if (Object.Equals(this._Link_Description, value))
                    return;
                this._Link_Description = value;
                this.OnPropertyChanged("links");
            }
        }

        private string _Token_Id;
        public string token_id
        {
            get
            {
                return this._Token_Id;
            }
            set
            {
                if (String.Equals(this._Token_Id, value, System.StringComparison.Ordinal))
                    return;
                this._Token_Id = value;
                this.OnPropertyChanged("token_id");
            }
        }

        private PayPal_Merchant _Merchant;
        public PayPal_Merchant merchant
        {
            get
            {
                return this._Merchant;
            }
            set
            {
                if (Object.Equals(this._Merchant, value))
                    return;
                this._Merchant = value;
                this.OnPropertyChanged("merchant");
            }
        }

        /// <summary>
        /// Times are stored as raw text, so the same instant written in two formats compares
        /// unequal and triggers a notification; no parsing or time-zone handling happens here.
        /// </summary>
        private string _Create_Time;
        public string create_time
        {
            get
            {
                return this._Create_Time;
            }
            set
            {
                if (String.Equals(this._Create_Time, value, System.StringComparison.Ordinal))
                    return;
                this._Create_Time = value;
                this.OnPropertyChanged("create_time");
            }
        }

        private string _Update_Time;
        public string update_time
        {
            get
            {
                return this._Update_Time;
            }
            set
            {
                if (String.Equals(this._Update_Time, value, System.StringComparison.Ordinal))
                    return;
                this._Update_Time = value;
                this.OnPropertyChanged("update_time");
            }
        }

    }
}
