/*
 * Aggregates a business profile: type, industry and incorporation objects; lists of names, emails,
 * addresses and phone contacts; and a website string. Object and list setters compare through
 * Object.Equals and the string setter through ordinal comparison. On equality they return without
 * side effects; otherwise they store the value and raise OnPropertyChanged with the property's
 * name. Lists are held by reference, so the caller's list is the one stored, and later edits to it
 * show through without any notification.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Business_Entity : BaseDomain
    {
        private PayPal_Business_Type _Business_Type;
        public PayPal_Business_Type business_type
        {
            get
            {
                return this._Business_Type;
            }
            set
            {
                // For the nested objects, the same reference or two nulls count as equal; other
                // pairs go to the nested type's Equals, which decides whether a replacement
                // notifies.
                if (Object.Equals(this._Business_Type, value))
                    return;
                this._Business_Type = value;
                this.OnPropertyChanged("business_type");
            }
        }

        private PayPal_Business_Industry _Business_Industry;
        public PayPal_Business_Industry business_industry
        {
            get
            {
                return this._Business_Industry;
            }
            set
            {
                if (Object.Equals(this._Business_Industry, value))
                    return;
                this._Business_Industry = value;
                this.OnPropertyChanged("business_industry");
            }
        }

        private PayPal_Business_Incorporation _Business_Incorporation;
        public PayPal_Business_Incorporation business_incorporation
        {
            get
            {
                return this._Business_Incorporation;
            }
            set
            {
                if (Object.Equals(this._Business_Incorporation, value))
                    return;
                this._Business_Incorporation = value;
                this.OnPropertyChanged("business_incorporation");
            }
        }

        /// <summary>
        /// Backs the names property; the field and property names differ, and the notification
        /// string follows the property.
        /// </summary>
        private List<PayPal_Business_Name> _Business_Names;

        public List<PayPal_Business_Name> names
        {
            get
            {
                return this._Business_Names;
            }
            set
            {
                if (Object.Equals(this._Business_Names, value))
                    return;
                this._Business_Names = value;
                this.OnPropertyChanged("names");
            }
        }

        private List<PayPal_Business_Email> _Business_Email;
        /// <summary>
        /// The property is named after its element type and, unlike the snake_case members,
        /// notifies with that capitalised name, so listeners must match "PayPal_Business_Email"
        /// exactly.
        /// </summary>
        public List<PayPal_Business_Email> PayPal_Business_Email
        {
            get
            {
                return this._Business_Email;
            }
            set
            {
                if (Object.Equals(this._Business_Email, value))
                    return;
                this._Business_Email = value;
                this.OnPropertyChanged("PayPal_Business_Email");
            }
        }

        private string _Website;
        public string website
        {
            get
            {
                return this._Website;
            }
            set
            {
                if (String.Equals(this._Website, value, System.StringComparison.Ordinal))
                    return;
                this._Website = value;
                this.OnPropertyChanged("website");
            }
        }

        private List<PayPal_Address> _Addresses;
        public List<PayPal_Address> addresses
        {
            get
            {
                return this._Addresses;
            }
            set
            {
                // Replacing addresses or phones with a new list notifies even if the contents
                // match, because List compares by reference.
                if (Object.Equals(this._Addresses, value))
                    return;
                this._Addresses = value;
                this.OnPropertyChanged("addresses");
            }
        }

        private List<PayPal_Phone_Contact> _Phones;
        public List<PayPal_Phone_Contact> phones
        {
            get
            {
                return this._Phones;
            }
            set
            {
                if (Object.Equals(this._Phones, value))
                    return;
                this._Phones = value;
                this.OnPropertyChanged("phones");
            }
        }

    }
}
