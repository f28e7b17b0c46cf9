/*
 * Holds a customer's external code, name, email and contact text as change-notifying properties on
 * BaseDomain. Every setter follows one pattern: it compares the incoming value with the backing
 * field and returns with no side effect when they match. Otherwise it stores the value and then
 * calls OnPropertyChanged with the property's name, so listeners hear only about real changes and
 * already see the new value when notified.
 */
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;

using Newtonsoft;
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.DeliveryCenter
{
    public class CustomerDeliveryCenter : BaseDomain
    {
        #region [ Properties ]
        private string _externalCode;
        public string externalCode
        {
            get { return this._externalCode; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "Ana" to "ana" counts as a
                // change. Null to null does not count, but null to an empty string does.
                if (string.Equals(this._externalCode, value, System.StringComparison.Ordinal))
                    return;
                this._externalCode = value;
                this.OnPropertyChanged("externalCode");
            }
        }

        private string _name;
        public string name
        {
            get { return this._name; }
            set
            {
                if (string.Equals(this._name, value, System.StringComparison.Ordinal))
                    return;
                this._name = value;
                this.OnPropertyChanged("name");
            }
        }

        private string _email;
        public string email
        {
            get { return this._email; }
            set
            {
                if (string.Equals(this._email, value, System.StringComparison.Ordinal))
                    return;
                this._email = value;
                this.OnPropertyChanged("email");
            }
        }

        private string _contact;
        public string contact
        {
            get { return this._contact; }
            set
            {
                if (string.Equals(this._contact, value, System.StringComparison.Ordinal))
                    return;
                this._contact = value;
                this.OnPropertyChanged("contact");
            }
        }
        #endregion
    }
}
