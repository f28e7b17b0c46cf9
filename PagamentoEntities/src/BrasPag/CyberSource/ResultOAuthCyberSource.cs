/*
 * Holds an OAuth token result and raises OnPropertyChanged for each real change. The lower-case
 * snake_case property names match the standard OAuth 2.0 token response fields access_token,
 * token_type and expires_in. Errors use ErrorV2 from the Contracts namespace, not the ErrorV3 type
 * beside it.
 */
using PagamentoEntities.Entities.BrasPag.Contracts;
using System.Collections.Generic;
using System.Net;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    public class ResultOAuthCyberSource : SyraBex.Core.Domain.BaseDomain
    {
        private string _access_token;
        private string _token_type;
        private int _expires_in;        
        private List<ErrorV2> _errorDataCollection;
        private HttpStatusCode _httpStatus;

        public string access_token
        {
            get { return this._access_token; }
            set
            {
                if (string.Equals(this._access_token, value, System.StringComparison.Ordinal)) return;
                this._access_token = value;
                this.OnPropertyChanged("access_token");
            }
        }
        public string token_type
        {
            get { return this._token_type; }
            set
            {
                if (string.Equals(this._token_type, value, System.StringComparison.Ordinal)) return;
                this._token_type = value;
                this.OnPropertyChanged("token_type");
            }
        }
        public int expires_in
        {
            get { return this._expires_in; }
            set
            {
                // expires_in is an int defaulting to 0, so an unset value cannot be told apart
                // from an expired token by this field alone.
                if (this._expires_in == value) return;
                this._expires_in = value;
                this.OnPropertyChanged("expires_in");
            }
        }
        public List<ErrorV2> ErrorDataCollection
        {
            get { return this._errorDataCollection; }
            set
            {
                // Comparison is by reference: adding errors to the existing list, or reassigning
                // the same list instance, raises no event; only a different list instance does.
                if (this._errorDataCollection == value) return;
                this._errorDataCollection = value;
                this.OnPropertyChanged("ErrorDataCollection");
            }
        }
         
        public HttpStatusCode HttpStatus
        {
            get { return this._httpStatus; }
            set
            {
                if (this._httpStatus == value) return;
                this._httpStatus = value;
                this.OnPropertyChanged("HttpStatus");
            }
        }
    }
}
