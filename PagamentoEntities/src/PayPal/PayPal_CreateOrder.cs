/*
 * Gathers the parts of an order-creation request: an intent string, the payer, redirect URLs, an
 * application context and a list of transactions. Each property keeps a private field, and its
 * setter returns early when the new value equals the stored one, ordinally for the string and
 * through Object.Equals for the objects and list. Otherwise it stores the value and raises
 * OnPropertyChanged with its snake_case name. Nothing here validates or requires any part, so
 * every member may remain null.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_CreateOrder : BaseDomain
	{
        private string _Intent;
        public string intent
        {
            get
            {
                return this._Intent;
            }
            set
            {
                // Intent is free text; case differences count as changes under ordinal comparison.
                if (String.Equals(this._Intent, value, System.StringComparison.Ordinal))
                    return;
                this._Intent = value;
                this.OnPropertyChanged("intent");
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
                if (Object.Equals(this._Payer, value))
                    return;
                this._Payer = value;
                this.OnPropertyChanged("payer");
            }
        }
        private PayPal_Redirect_Urls _Redirect_Urls;
        public PayPal_Redirect_Urls redirect_urls
        {
            get
            {
                return this._Redirect_Urls;
            }
            set
            {
                if (Object.Equals(this._Redirect_Urls, value))
                    return;
                this._Redirect_Urls = value;
                this.OnPropertyChanged("redirect_urls");
            }
        }
        private PayPal_Application_Context _Application_Context;
        public PayPal_Application_Context application_context
        {
            get
            {
                return this._Application_Context;
            }
            set
            {
                if (Object.Equals(this._Application_Context, value))
                    return;
                this._Application_Context = value;
                this.OnPropertyChanged("application_context");
            }
        }
        private List<PayPal_Transaction> _Transactions;
        public List<PayPal_Transaction> transactions
        {
            get
            {
                return this._Transactions;
            }
            set
            {
                // The transactions list is compared by reference, so adding transactions to the
                // stored list raises no notification; only assigning a different list does.
                if (Object.Equals(this._Transactions, value))
                    return;
                this._Transactions = value;
                this.OnPropertyChanged("transactions");
            }
        }
    }
}
