/*
 * Holds credential data for the Mercado Pago service: access and refresh tokens, a public key,
 * token type, scope, a live-mode flag, a numeric user id and an optional expiry. Under
 * Newtonsoft.Json's default settings, these snake_case property names are used verbatim as JSON
 * keys, so renaming one changes its serialized form. As in the other entities, each setter returns
 * early on an equal value and otherwise stores it before calling OnPropertyChanged with the
 * property name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;
using Newtonsoft;
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.MercadoPago.Auth
{
    public class CredentialsMercadoPago : BaseDomain
    {
        #region [ Properties ]
        private string _access_token;
        public string access_token
        {
            get { return this._access_token; }
            set 
            {
                // Comparison is ordinal and case-sensitive, so a token that differs only in letter
                // case is treated as a new token and announced.
                if (string.Equals(this._access_token, value, StringComparison.Ordinal))
                    return;
                this._access_token = value;
                this.OnPropertyChanged("access_token");
            }
        }
        private string _public_key;
        public string public_key
        {
            get { return this._public_key; }
            set 
            {
                if (string.Equals(this._public_key, value, StringComparison.Ordinal))
                    return;
                this._public_key = value;
                this.OnPropertyChanged("public_key");
            }
        }
        private string _refresh_token;
        public string refresh_token
        {
            get { return this._refresh_token; }
            set 
            {
                if (string.Equals(this._refresh_token, value, StringComparison.Ordinal))
                    return;
                this._refresh_token = value;
                this.OnPropertyChanged("refresh_token");
            }
        }
        private bool _live_mode;
        public bool live_mode
        {
            get { return this._live_mode; }
            set 
            {
                // A bool defaulting to false, so a freshly created instance reads as not live
                // until set.
                if (this._live_mode == value)
                    return;
                this._live_mode = value;
                this.OnPropertyChanged("live_mode");
            }
        }
        private int _user_id;
        public int user_id
        {
            get { return this._user_id; }
            set 
            {
                // Held as an int, so a user id outside the Int32 range cannot be stored here, and
                // an unset id reads 0.
                if (this._user_id == value)
                    return;
                this._user_id = value;
                this.OnPropertyChanged("user_id");
            }
        }
        private string _token_type;
        public string token_type
        {
            get { return this._token_type; }
            set 
            {
                if (string.Equals(this._token_type, value, StringComparison.Ordinal))
                    return;
                this._token_type = value;
                this.OnPropertyChanged("token_type");
            }
        }
        private Nullable<int> _expires_in;
        public Nullable<int> expires_in
        {
            get { return this._expires_in; }
            set 
            {
                // Nullable.Equals treats two nulls as equal and null as different from 0. Clearing
                // a known expiry to null, or setting 0 over null, therefore raises a notification.
                if (Nullable.Equals(this._expires_in, value))
                    return;
                this._expires_in = value;
                this.OnPropertyChanged("expires_in");
            }
        }
        private string _scope;
        public string scope
        {
            get { return this._scope; }
            set 
            {
                if (string.Equals(this._scope, value, StringComparison.Ordinal))
                    return;
                this._scope = value;
                this.OnPropertyChanged("scope");
            }
        }
        #endregion
    }
}
