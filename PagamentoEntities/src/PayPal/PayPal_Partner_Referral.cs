/*
 * Holds a partner referral as nine properties, each backed by a private field with a trailing
 * underscore. Every setter compares the incoming value with the stored one and returns early on a
 * match. Otherwise it stores the value and then calls the inherited OnPropertyChanged with the
 * property's name as a literal string, so handlers see the new value, and a renamed property needs
 * its literal updated too.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    //Full model definition for `partner_referral` resource, as provided by [Partner Referrals API](https://developer.paypal.com/docs/api/partner-referrals/v2/).
    public class PayPal_Partner_Referral : BaseDomain
    {
        private List<PayPal_Individual_Owner> individual_owners_;
        public List<PayPal_Individual_Owner> individual_owners
        {
            get { return individual_owners_; }
            set
            {
                // List<T> keeps the default Equals, so this is a reference check: assigning the
                // same list instance again raises nothing, and owners added or removed through the
                // getter change the list without any notification.
                if (object.Equals(individual_owners_, value)) { return; }
                individual_owners_ = value;
                OnPropertyChanged("individual_owners");
            }
        }

        private PayPal_Business_Entity business_entity_;
        public PayPal_Business_Entity business_entity
        {
            get { return business_entity_; }
            set
            {
                // object.Equals is true when both values are null or are the same instance, and
                // otherwise defers to the entity type's own Equals, so whether an equal-content
                // copy counts as a change depends on that type.
                if (object.Equals(business_entity_, value)) { return; }
                business_entity_ = value;
                OnPropertyChanged("business_entity");
            }
        }

        private string email_;
        public string email
        {
            get { return email_; }
            set
            {
                if (string.Equals(email_, value, System.StringComparison.Ordinal)) { return; }
                email_ = value;
                OnPropertyChanged("email");
            }
        }

        private string preferred_language_code_;
        public string preferred_language_code
        {
            get { return preferred_language_code_; }
            set
            {
                // Ordinal comparison is case-sensitive, so replacing "en-US" with "en-us" stores
                // the value and notifies; null and "" also differ, so clearing to an empty string
                // after null notifies.
                if (string.Equals(preferred_language_code_, value, System.StringComparison.Ordinal)) { return; }
                preferred_language_code_ = value;
                OnPropertyChanged("preferred_language_code");
            }
        }

        private string tracking_id_;
        public string tracking_id
        {
            get { return tracking_id_; }
            set
            {
                if (string.Equals(tracking_id_, value, System.StringComparison.Ordinal)) { return; }
                tracking_id_ = value;
                OnPropertyChanged("tracking_id");
            }
        }

        private PayPal_Partner_Config_Override partner_config_override_;
        public PayPal_Partner_Config_Override partner_config_override
        {
            get { return partner_config_override_; }
            set
            {
                if (object.Equals(partner_config_override_, value)) { return; }
                partner_config_override_ = value;
                OnPropertyChanged("partner_config_override");
            }
        }

        private List<PayPal_Operation> operations_;
        public List<PayPal_Operation> operations
        {
            get { return operations_; }
            set
            {
                if (object.Equals(operations_, value)) { return; }
                operations_ = value;
                OnPropertyChanged("operations");
            }
        }

        private List<string> products_;
        public List<string> products
        {
            get { return products_; }
            set
            {
                // products holds plain strings, but the check is still on the list instance, not
                // on its entries.
                if (object.Equals(products_, value)) { return; }
                products_ = value;
                OnPropertyChanged("products");
            }
        }

        private List<PayPal_Legal_Consent> legal_consents_;
        public List<PayPal_Legal_Consent> legal_consents
        {
            get { return legal_consents_; }
            set
            {
                if (object.Equals(legal_consents_, value)) { return; }
                legal_consents_ = value;
                OnPropertyChanged("legal_consents");
            }
        }
    }
}
