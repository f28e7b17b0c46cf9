/*
 * Describes a Mercado Pago customer record, combining name fields, free-text default address and
 * description with nested phone, identification and address objects. Every setter compares the
 * incoming value with its backing field and returns on a match; otherwise it stores the value and
 * calls OnPropertyChanged with the property's name. Strings use ordinal comparison and nested
 * objects use object.Equals.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;
using Newtonsoft;
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.MercadoPago.Customer
{
    public class CustomerMercadoPago : BaseDomain
    {
        #region [ Properties ]

        private string _first_name;
        public string first_name
        {
            get { return this._first_name; }
            set
            {
                if (string.Equals(this._first_name, value, StringComparison.Ordinal))
                    return;
                this._first_name = value;
                this.OnPropertyChanged("first_name");
            }
        }
        private string _last_name;
        public string last_name
        {
            get { return this._last_name; }
            set
            {
                if (string.Equals(this._last_name, value, StringComparison.Ordinal))
                    return;
                this._last_name = value;
                this.OnPropertyChanged("last_name");
            }
        }
        private PhoneMercadoPago _phone;
        public PhoneMercadoPago phone
        {
            get { return this._phone; }
            set
            {
                // object.Equals is true for two nulls or the same instance and otherwise uses the
                // object's own Equals. Changing the area code on the existing phone object does
                // not pass through this setter, so it raises no "phone" notification.
                if (object.Equals((object)this._phone, (object)value))
                    return;
                this._phone = value;
                this.OnPropertyChanged("phone");
            }
        }
        private IdentificationMercadoPago _identification;
        public IdentificationMercadoPago identification
        {
            get { return this._identification; }
            set
            {
                if (object.Equals((object)this._identification, (object)value))
                    return;
                this._identification = value;
                this.OnPropertyChanged("identification");
            }
        }
        /// <summary>
        /// Plain text kept separately from address; nothing here keeps the two consistent.
        /// </summary>
        private string _default_address;
        public string default_address
        {
            get { return this._default_address; }
            set
            {
                if (string.Equals(this._default_address, value, StringComparison.Ordinal))
                    return;
                this._default_address = value;
                this.OnPropertyChanged("default_address");
            }
        }
        private AddressMercadoPago _address;
        public AddressMercadoPago address
        {
            get { return this._address; }
            set
            {
                // Replacing address with a different instance raises a notification, while setting
                // the same instance again, or null over null, returns early.
                if (object.Equals((object)this._address, (object)value))
                    return;
                this._address = value;
                this.OnPropertyChanged("address");
            }
        }
        private string _description;
        public string description
        {
            get { return this._description; }
            set
            {
                if (string.Equals(this._description, value, StringComparison.Ordinal))
                    return;
                this._description = value;
                this.OnPropertyChanged("description");
            }
        }
        #endregion
    }
}
