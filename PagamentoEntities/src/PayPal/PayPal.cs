/*
 * Declares data-holding classes that all derive from BaseDomain. Each property keeps its value in
 * a private field and calls the inherited OnPropertyChanged with the property's own name, but only
 * when the new value differs from the stored one. Classes nest by reference: PayPal_Order holds
 * payer, redirect, context, financing and transaction objects; PayPal_Notification holds a
 * PayPal_Resource and PayPal_Link entries; PayPal_Oauth_Integration holds PayPal_Oauth_Third_Party
 * entries. No class parses, validates or converts what it stores, so amounts, times and
 * identifiers kept as strings stay exactly as assigned. There is no required call order: no class
 * sets initial values, so every property starts at its type's default (null, 0 or default
 * DateTime) until a setter runs.
 */
using System;
using System.Collections.Generic;

namespace PagamentoEntities.Entities.PayPal
{
    /// <summary>
    /// Wraps one list of PayPal_Link so the list can be passed around as a single object. The list
    /// is null until it is assigned.
    /// </summary>
    public class PayPal_List_Links : SyraBex.Core.Domain.BaseDomain
    {

        private System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Link> _links;

        /// <summary>
        /// The getter returns the stored list itself. An Add or Remove on that list changes this
        /// object without running the setter, so OnPropertyChanged is not called. Only assigning a
        /// list runs the equality guard below.
        /// </summary>
        public System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Link> links {
            get {
                return this._links;
            }
            set {
                // List<T> does not override Equals, so object.Equals here compares references.
                // Assigning a new list with the same items counts as a change and notifies, while
                // assigning the same instance again returns early. Two nulls also count as equal.
                if ((object.Equals(this._links, value) == true)) {
                    return;
                }
                this._links = value;
                // This runs after the field is written, so any code reached from this call that
                // reads links already sees the new list. The string matches the property name, so
                // a rename must change both together.
                this.OnPropertyChanged("links");
            }
        }
    }

    /// <summary>
    /// Has the same single-list wrapper shape as PayPal_List_Links, but over PayPal_WebHook
    /// elements. Its setter follows the same reference-equality rule, and in-place edits to the
    /// returned list also bypass it.
    /// </summary>
    public class PayPal_List_Webhook : SyraBex.Core.Domain.BaseDomain
    {

        private System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_WebHook> _webhooks;

        public System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_WebHook> webhooks {
            get {
                return this._webhooks;
            }
            set {
                if ((object.Equals(this._webhooks, value) == true)) {
                    return;
                }
                this._webhooks = value;
                this.OnPropertyChanged("webhooks");
            }
        }
    }

    /// <summary>
    /// Pairs a currency string with an amount string. Neither is parsed or checked against the
    /// other, so "10.00" and "10.0" are stored as given and count as different values; moving from
    /// one to the other notifies.
    /// </summary>
    public class PayPal_Maximum_Amount : SyraBex.Core.Domain.BaseDomain
    {

        private string _currency;

        private string _value;

        public string currency {
            get {
                return this._currency;
            }
            set {
                // string.Equals(string, string) is ordinal and case-sensitive. Replacing "usd"
                // with "USD" is a change and notifies, while assigning null over null returns
                // early.
                if ((string.Equals(this._currency, value) == true)) {
                    return;
                }
                this._currency = value;
                this.OnPropertyChanged("currency");
            }
        }

        /// <summary>
        /// Inside this setter the keyword value is the incoming argument and this._value is the
        /// field. Because of that, a property that is itself named value does not call itself.
        /// </summary>
        public string value {
            get {
                return this._value;
            }
            set {
                if ((string.Equals(this._value, value) == true)) {
                    return;
                }
                this._value = value;
                this.OnPropertyChanged("value");
            }
        }
    }

    /// <summary>
    /// Holds one PayPal_Payee reference. When both sides are non-null, object.Equals defers to
    /// PayPal_Payee's own Equals, so whether assigning an equal-looking payee notifies depends on
    /// that type.
    /// </summary>
    public class PayPal_Merchant : SyraBex.Core.Domain.BaseDomain
    {

        private PagamentoEntities.Entities.PayPal.PayPal_Payee _payeeInfo;

        public PagamentoEntities.Entities.PayPal.PayPal_Payee payee_info {
            get {
                return this._payeeInfo;
            }
            set {
                if ((object.Equals(this._payeeInfo, value) == true)) {
                    return;
                }
                this._payeeInfo = value;
                this.OnPropertyChanged("payee_info");
            }
        }
    }

    /// <summary>
    /// Holds three independent strings. None is checked for format, and setting one never touches
    /// the others.
    /// </summary>
    public class PayPal_Merchant_Preferences : SyraBex.Core.Domain.BaseDomain
    {

        private string _cancelUrl;

        private string _returnUrl;

        private string _acceptedPymtType;

        public string cancel_url {
            get {
                return this._cancelUrl;
            }
            set {
                if ((string.Equals(this._cancelUrl, value) == true)) {
                    return;
                }
                this._cancelUrl = value;
                this.OnPropertyChanged("cancel_url");
            }
        }

        public string return_url {
            get {
                return this._returnUrl;
            }
            set {
                if ((string.Equals(this._returnUrl, value) == true)) {
                    return;
                }
                this._returnUrl = value;
                this.OnPropertyChanged("return_url");
            }
        }

        public string accepted_pymt_type {
            get {
                return this._acceptedPymtType;
            }
            set {
                if ((string.Equals(this._acceptedPymtType, value) == true)) {
                    return;
                }
                this._acceptedPymtType = value;
                this.OnPropertyChanged("accepted_pymt_type");
            }
        }
    }

    /// <summary>
    /// Has the same currency-and-value pair as PayPal_Maximum_Amount, as a separate type. Nothing
    /// here compares a minimum against a maximum or ties their currencies together.
    /// </summary>
    public class PayPal_Minimum_Amount : SyraBex.Core.Domain.BaseDomain
    {

        private string _currency;

        private string _value;

        public string currency {
            get {
                return this._currency;
            }
            set {
                if ((string.Equals(this._currency, value) == true)) {
                    return;
                }
                this._currency = value;
                this.OnPropertyChanged("currency");
            }
        }

        public string value {
            get {
                return this._value;
            }
            set {
                if ((string.Equals(this._value, value) == true)) {
                    return;
                }
                this._value = value;
                this.OnPropertyChanged("value");
            }
        }
    }

    /// <summary>
    /// Unlike PayPal_Minimum_Amount, this type keeps both currency and currency_code as separate
    /// fields. Assigning one leaves the other unchanged, so the two can hold different strings at
    /// the same time.
    /// </summary>
    public class PayPal_Min_Amount : SyraBex.Core.Domain.BaseDomain
    {

        private string _currency;

        private string _currencyCode;

        private string _value;

        public string currency {
            get {
                return this._currency;
            }
            set {
                if ((string.Equals(this._currency, value) == true)) {
                    return;
                }
                this._currency = value;
                this.OnPropertyChanged("currency");
            }
        }

        public string currency_code {
            get {
                return this._currencyCode;
            }
            set {
                if ((string.Equals(this._currencyCode, value) == true)) {
                    return;
                }
                this._currencyCode = value;
                this.OnPropertyChanged("currency_code");
            }
        }

        public string value {
            get {
                return this._value;
            }
            set {
                if ((string.Equals(this._value, value) == true)) {
                    return;
                }
                this._value = value;
                this.OnPropertyChanged("value");
            }
        }
    }

    /// <summary>
    /// Has the same three-string shape as PayPal_Min_Amount: currency, currency_code and value are
    /// each stored and notified on their own, with no link between them.
    /// </summary>
    public class PayPal_Monthly_Payment : SyraBex.Core.Domain.BaseDomain
    {

        private string _currency;

        private string _currencyCode;

        private string _value;

        public string currency {
            get {
                return this._currency;
            }
            set {
                if ((string.Equals(this._currency, value) == true)) {
                    return;
                }
                this._currency = value;
                this.OnPropertyChanged("currency");
            }
        }

        public string currency_code {
            get {
                return this._currencyCode;
            }
            set {
                if ((string.Equals(this._currencyCode, value) == true)) {
                    return;
                }
                this._currencyCode = value;
                this.OnPropertyChanged("currency_code");
            }
        }

        public string value {
            get {
                return this._value;
            }
            set {
                if ((string.Equals(this._value, value) == true)) {
                    return;
                }
                this._value = value;
                this.OnPropertyChanged("value");
            }
        }
    }

    /// <summary>
    /// The only class here whose create_time is a System.DateTime instead of a string. Its other
    /// members are strings, a PayPal_Resource reference and a list of PayPal_Link.
    /// </summary>
    public class PayPal_Notification : SyraBex.Core.Domain.BaseDomain
    {

        private string _id;

        /// <summary>
        /// DateTime is a value type, so until assigned this holds default(DateTime), which is
        /// DateTime.MinValue, never null.
        /// </summary>
        private System.DateTime _createTime;

        private string _resourceType;

        private string _eventType;

        private string _summary;

        private PagamentoEntities.Entities.PayPal.PayPal_Resource _resource;

        private System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Link> _links;

        private string _eventVersion;

        public string id {
            get {
                return this._id;
            }
            set {
                if ((string.Equals(this._id, value) == true)) {
                    return;
                }
                this._id = value;
                this.OnPropertyChanged("id");
            }
        }

        public System.DateTime create_time {
            get {
                return this._createTime;
            }
            set {
                // DateTime.Equals compares Ticks only and ignores Kind. A Utc value and a Local
                // value with the same tick count are equal, so changing only the Kind returns
                // early, sends no notification and keeps the old Kind. Assigning default(DateTime)
                // to a fresh object also returns early.
                if ((System.DateTime.Equals(this._createTime, value) == true)) {
                    return;
                }
                this._createTime = value;
                this.OnPropertyChanged("create_time");
            }
        }

        public string resource_type {
            get {
                return this._resourceType;
            }
            set {
                if ((string.Equals(this._resourceType, value) == true)) {
                    return;
                }
                this._resourceType = value;
                this.OnPropertyChanged("resource_type");
            }
        }

        public string event_type {
            get {
                return this._eventType;
            }
            set {
                if ((string.Equals(this._eventType, value) == true)) {
                    return;
                }
                this._eventType = value;
                this.OnPropertyChanged("event_type");
            }
        }

        public string summary {
            get {
                return this._summary;
            }
            set {
                if ((string.Equals(this._summary, value) == true)) {
                    return;
                }
                this._summary = value;
                this.OnPropertyChanged("summary");
            }
        }

        /// <summary>
        /// When both sides are non-null, object.Equals falls through to PayPal_Resource's Equals.
        /// Assigning null over a set resource, or a resource over null, is always a change and
        /// notifies.
        /// </summary>
        public PagamentoEntities.Entities.PayPal.PayPal_Resource resource {
            get {
                return this._resource;
            }
            set {
                if ((object.Equals(this._resource, value) == true)) {
                    return;
                }
                this._resource = value;
                this.OnPropertyChanged("resource");
            }
        }

        /// <summary>
        /// Behaves like PayPal_List_Links.links: the list is compared by reference, and in-place
        /// edits to the returned list bypass this setter.
        /// </summary>
        public System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Link> links {
            get {
                return this._links;
            }
            set {
                if ((object.Equals(this._links, value) == true)) {
                    return;
                }
                this._links = value;
                this.OnPropertyChanged("links");
            }
        }

        public string event_version {
            get {
                return this._eventVersion;
            }
            set {
                if ((string.Equals(this._eventVersion, value) == true)) {
                    return;
                }
                this._eventVersion = value;
                this.OnPropertyChanged("event_version");
            }
        }
    }

    /// <summary>
    /// Holds two strings plus a list of PayPal_Oauth_Third_Party entries. Each entry is its own
    /// BaseDomain object, so editing an entry goes through that entry's setters, never through
    /// oauth_third_party's setter.
    /// </summary>
    public class PayPal_Oauth_Integration : SyraBex.Core.Domain.BaseDomain
    {

        private string _integrationType;

        private string _integrationMethod;

        private System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Oauth_Third_Party> _oauthThirdParty;

        public string integration_type {
            get {
                return this._integrationType;
            }
            set {
                if ((string.Equals(this._integrationType, value) == true)) {
                    return;
                }
                this._integrationType = value;
                this.OnPropertyChanged("integration_type");
            }
        }

        public string integration_method {
            get {
                return this._integrationMethod;
            }
            set {
                if ((string.Equals(this._integrationMethod, value) == true)) {
                    return;
                }
                this._integrationMethod = value;
                this.OnPropertyChanged("integration_method");
            }
        }

        public System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Oauth_Third_Party> oauth_third_party {
            get {
                return this._oauthThirdParty;
            }
            set {
                if ((object.Equals(this._oauthThirdParty, value) == true)) {
                    return;
                }
                this._oauthThirdParty = value;
                this.OnPropertyChanged("oauth_third_party");
            }
        }
    }

    public class PayPal_Oauth_Third_Party : SyraBex.Core.Domain.BaseDomain
    {

        private string _partnerClientId;

        private string _merchantClientId;

        private System.Collections.Generic.List<string> _scopes;

        public string partner_client_id {
            get {
                return this._partnerClientId;
            }
            set {
                if ((string.Equals(this._partnerClientId, value) == true)) {
                    return;
                }
                this._partnerClientId = value;
                this.OnPropertyChanged("partner_client_id");
            }
        }

        public string merchant_client_id {
            get {
                return this._merchantClientId;
            }
            set {
                if ((string.Equals(this._merchantClientId, value) == true)) {
                    return;
                }
                this._merchantClientId = value;
                this.OnPropertyChanged("merchant_client_id");
            }
        }

        public System.Collections.Generic.List<string> scopes {
            get {
                return this._scopes;
            }
            set {
                // scopes is a List<string>, and this compares list references, not the strings
                // inside. A new list holding the same scopes still notifies, while adding a scope
                // to the existing list does not.
                if ((object.Equals(this._scopes, value) == true)) {
                    return;
                }
                this._scopes = value;
                this.OnPropertyChanged("scopes");
            }
        }
    }

    /// <summary>
    /// Unlike most classes here, it uses PascalCase property names. It pairs an int id with two
    /// strings and two optional dates.
    /// </summary>
    public class PayPal_OneClick : SyraBex.Core.Domain.BaseDomain
    {

        private int _idVendedorUsuario;

        private string _email;

        private string _token;

        private System.Nullable<System.DateTime> _registrationDate;

        private System.Nullable<System.DateTime> _changeDate;

        public int IdVendedorUsuario {
            get {
                return this._idVendedorUsuario;
            }
            set {
                // Compares with plain == on int. A fresh object already holds 0, so assigning 0
                // first returns early without notifying.
                if ((this._idVendedorUsuario == value)) {
                    return;
                }
                this._idVendedorUsuario = value;
                this.OnPropertyChanged("IdVendedorUsuario");
            }
        }

        public string Email {
            get {
                return this._email;
            }
            set {
                if ((string.Equals(this._email, value) == true)) {
                    return;
                }
                this._email = value;
                this.OnPropertyChanged("Email");
            }
        }

        public string Token {
            get {
                return this._token;
            }
            set {
                if ((string.Equals(this._token, value) == true)) {
                    return;
                }
                this._token = value;
                this.OnPropertyChanged("Token");
            }
        }

        /// <summary>
        /// Declared Nullable, so an unset date stays null instead of DateTime.MinValue and can be
        /// told apart from a real date.
        /// </summary>
        public System.Nullable<System.DateTime> RegistrationDate {
            get {
                return this._registrationDate;
            }
            set {
                // Nullable.Equals returns true when both are null and false when exactly one is.
                // Otherwise it compares the DateTime values, which again ignores Kind and looks
                // only at Ticks.
                if ((System.Nullable.Equals(this._registrationDate, value) == true)) {
                    return;
                }
                this._registrationDate = value;
                this.OnPropertyChanged("RegistrationDate");
            }
        }

        public System.Nullable<System.DateTime> ChangeDate {
            get {
                return this._changeDate;
            }
            set {
                if ((System.Nullable.Equals(this._changeDate, value) == true)) {
                    return;
                }
                this._changeDate = value;
                this.OnPropertyChanged("ChangeDate");
            }
        }
    }

    /// <summary>
    /// Pairs an operation string with one PayPal_Api_Integration_Preference reference. The string
    /// is not checked against any fixed set of values.
    /// </summary>
    public class PayPal_Operation : SyraBex.Core.Domain.BaseDomain
    {

        private string _operation;

        private PagamentoEntities.Entities.PayPal.PayPal_Api_Integration_Preference _apiIntegrationPreference;

        public string operation {
            get {
                return this._operation;
            }
            set {
                if ((string.Equals(this._operation, value) == true)) {
                    return;
                }
                this._operation = value;
                this.OnPropertyChanged("operation");
            }
        }

        public PagamentoEntities.Entities.PayPal.PayPal_Api_Integration_Preference api_integration_preference {
            get {
                return this._apiIntegrationPreference;
            }
            set {
                if ((object.Equals(this._apiIntegrationPreference, value) == true)) {
                    return;
                }
                this._apiIntegrationPreference = value;
                this.OnPropertyChanged("api_integration_preference");
            }
        }
    }

    /// <summary>
    /// The widest class here, holding strings, single child objects and two lists. Children are
    /// held by reference, so editing a child's properties goes through that child's own setters,
    /// not any setter on this order.
    /// </summary>
    public class PayPal_Order : SyraBex.Core.Domain.BaseDomain
    {

        private string _id;

        private string _intent;

        private string _state;

        private string _cart;

        private PagamentoEntities.Entities.PayPal.PayPal_Payer _payer;

        private PagamentoEntities.Entities.PayPal.PayPal_Redirect_Urls _redirectUrls;

        private PagamentoEntities.Entities.PayPal.PayPal_Application_Context _applicationContext;

        private System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Transaction> _transactions;

        private PagamentoEntities.Entities.PayPal.PayPal_Credit_Financing_Offered _creditFinancingOffered;

        /// <summary>
        /// Held as a string, unlike PayPal_Notification.create_time. Assigned text is kept without
        /// parsing, and the setter compares it ordinally, so two spellings of the same instant
        /// count as different and notify.
        /// </summary>
        private string _createTime;

        private string _updateTime;

        /// <summary>
        /// The elements are PayPal_Link_Description, not the PayPal_Link used by
        /// PayPal_Notification and PayPal_List_Links. The two link lists are therefore different
        /// types and cannot be assigned to each other.
        /// </summary>
        private System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Link_Description> _links;

        public string id {
            get {
                return this._id;
            }
            set {
                if ((string.Equals(this._id, value) == true)) {
                    return;
                }
                this._id = value;
                this.OnPropertyChanged("id");
            }
        }

        public string intent {
            get {
                return this._intent;
            }
            set {
                if ((string.Equals(this._intent, value) == true)) {
                    return;
                }
                this._intent = value;
                this.OnPropertyChanged("intent");
            }
        }

        public string state {
            get {
                return this._state;
            }
            set {
                if ((string.Equals(this._state, value) == true)) {
                    return;
                }
                this._state = value;
                this.OnPropertyChanged("state");
            }
        }

        public string cart {
            get {
                return this._cart;
            }
            set {
                if ((string.Equals(this._cart, value) == true)) {
                    return;
                }
                this._cart = value;
                this.OnPropertyChanged("cart");
            }
        }

        public PagamentoEntities.Entities.PayPal.PayPal_Payer payer {
            get {
                return this._payer;
            }
            set {
                if ((object.Equals(this._payer, value) == true)) {
                    return;
                }
                this._payer = value;
                this.OnPropertyChanged("payer");
            }
        }

        public PagamentoEntities.Entities.PayPal.PayPal_Redirect_Urls redirect_urls {
            get {
                return this._redirectUrls;
            }
            set {
                if ((object.Equals(this._redirectUrls, value) == true)) {
                    return;
                }
                this._redirectUrls = value;
                this.OnPropertyChanged("redirect_urls");
            }
        }

        public PagamentoEntities.Entities.PayPal.PayPal_Application_Context application_context {
            get {
                return this._applicationContext;
            }
            set {
                if ((object.Equals(this._applicationContext, value) == true)) {
                    return;
                }
                this._applicationContext = value;
                this.OnPropertyChanged("application_context");
            }
        }

        /// <summary>
        /// Assigning replaces the whole list reference. The setter never merges with or copies from
        /// the previous list, and callers still holding the old list keep it unchanged.
        /// </summary>
        public System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Transaction> transactions {
            get {
                return this._transactions;
            }
            set {
                if ((object.Equals(this._transactions, value) == true)) {
                    return;
                }
                this._transactions = value;
                this.OnPropertyChanged("transactions");
            }
        }

        public PagamentoEntities.Entities.PayPal.PayPal_Credit_Financing_Offered credit_financing_offered {
            get {
                return this._creditFinancingOffered;
            }
            set {
                if ((object.Equals(this._creditFinancingOffered, value) == true)) {
                    return;
                }
                this._creditFinancingOffered = value;
                this.OnPropertyChanged("credit_financing_offered");
            }
        }

        public string create_time {
            get {
                return this._createTime;
            }
            set {
                if ((string.Equals(this._createTime, value) == true)) {
                    return;
                }
                this._createTime = value;
                this.OnPropertyChanged("create_time");
            }
        }

        public string update_time {
            get {
                return this._updateTime;
            }
            set {
                if ((string.Equals(this._updateTime, value) == true)) {
                    return;
                }
                this._updateTime = value;
                this.OnPropertyChanged("update_time");
            }
        }

        public System.Collections.Generic.List<PagamentoEntities.Entities.PayPal.PayPal_Link_Description> links {
            get {
                return this._links;
            }
            set {
                if ((object.Equals(this._links, value) == true)) {
                    return;
                }
                this._links = value;
                this.OnPropertyChanged("links");
            }
        }
    }

    /// <summary>
    /// Ties two int ids to several string identifiers and a transaction type. Nothing here checks
    /// that these values agree with each other or with any PayPal_Order.
    /// </summary>
    public class PayPal_OrderZap : SyraBex.Core.Domain.BaseDomain
    {

        private int _idVendedorUsuario;

        private int _idPedidoZap;

        private string _paymentId;

        private string _orderId;

        private string _payerId;

        private string _saleId;

        private string _transactionType;

        public int IdVendedorUsuario {
            get {
                return this._idVendedorUsuario;
            }
            set {
                if ((this._idVendedorUsuario == value)) {
                    return;
                }
                this._idVendedorUsuario = value;
                this.OnPropertyChanged("IdVendedorUsuario");
            }
        }

        /// <summary>
        /// Like IdVendedorUsuario, this starts at 0 and is compared with ==, so this class alone
        /// cannot tell 0 apart from never set.
        /// </summary>
        public int IdPedidoZap {
            get {
                return this._idPedidoZap;
            }
            set {
                if ((this._idPedidoZap == value)) {
                    return;
                }
                this._idPedidoZap = value;
                this.OnPropertyChanged("IdPedidoZap");
            }
        }

        public string PaymentId {
            get {
                return this._paymentId;
            }
            set {
                if ((string.Equals(this._paymentId, value) == true)) {
                    return;
                }
                this._paymentId = value;
                this.OnPropertyChanged("PaymentId");
            }
        }

        public string OrderId {
            get {
                return this._orderId;
            }
            set {
                if ((string.Equals(this._orderId, value) == true)) {
                    return;
                }
                this._orderId = value;
                this.OnPropertyChanged("OrderId");
            }
        }

        public string PayerId {
            get {
                return this._payerId;
            }
            set {
                if ((string.Equals(this._payerId, value) == true)) {
                    return;
                }
                this._payerId = value;
                this.OnPropertyChanged("PayerId");
            }
        }

        public string SaleId {
            get {
                return this._saleId;
            }
            set {
                if ((string.Equals(this._saleId, value) == true)) {
                    return;
                }
                this._saleId = value;
                this.OnPropertyChanged("SaleId");
            }
        }

        /// <summary>
        /// Free text. The setter compares it ordinally and case-sensitively, as with the other
        /// strings, so only an exact match returns early.
        /// </summary>
        public string TransactionType {
            get {
                return this._transactionType;
            }
            set {
                if ((string.Equals(this._transactionType, value) == true)) {
                    return;
                }
                this._transactionType = value;
                this.OnPropertyChanged("TransactionType");
            }
        }
    }

    /// <summary>
    /// Holds three strings, one of them a description for return_url. They are stored
    /// independently, so setting return_url leaves return_url_description as it was.
    /// </summary>
    public class PayPal_Partner_Config_Override : SyraBex.Core.Domain.BaseDomain
    {

        private string _partnerLogoUrl;

        private string _returnUrl;

        private string _returnUrlDescription;

        public string partner_logo_url {
            get {
                return this._partnerLogoUrl;
            }
            set {
                if ((string.Equals(this._partnerLogoUrl, value) == true)) {
                    return;
                }
                this._partnerLogoUrl = value;
                this.OnPropertyChanged("partner_logo_url");
            }
        }

        /// <summary>
        /// Separate from PayPal_Merchant_Preferences.return_url. Assigning one never updates the
        /// other, even when both objects describe the same flow.
        /// </summary>
        public string return_url {
            get {
                return this._returnUrl;
            }
            set {
                if ((string.Equals(this._returnUrl, value) == true)) {
                    return;
                }
                this._returnUrl = value;
                this.OnPropertyChanged("return_url");
            }
        }

        public string return_url_description {
            get {
                return this._returnUrlDescription;
            }
            set {
                if ((string.Equals(this._returnUrlDescription, value) == true)) {
                    return;
                }
                this._returnUrlDescription = value;
                this.OnPropertyChanged("return_url_description");
            }
        }
    }
}
