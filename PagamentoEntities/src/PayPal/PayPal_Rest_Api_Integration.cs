/*
 * Describes how a REST integration is set up: a method string, a type string and optional
 * third-party details. Each setter compares the new value with the stored one, returns early on
 * equality and otherwise stores it and notifies.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Rest_Api_Integration : BaseDomain
    {
        string _integration_method;
        string _integration_type;
        PayPal_Third_Party_Details _third_party_details;

        public string integration_method
        {
            get { return _integration_method; }
            set { if (string.Equals(_integration_method, value, StringComparison.Ordinal)) return; _integration_method = value; this.OnPropertyChanged("integration_method"); }
        }

        public string integration_type
        {
            get { return _integration_type; }
            set { if (string.Equals(_integration_type, value, StringComparison.Ordinal)) return; _integration_type = value; this.OnPropertyChanged("integration_type"); }
        }

        public PayPal_Third_Party_Details third_party_details
        {
            get { return _third_party_details; }
            // Equality here comes from whatever PayPal_Third_Party_Details inherits or defines.
            // Without an override, only a different instance triggers the notification.
            set { if (Equals(_third_party_details, value)) return; _third_party_details = value; this.OnPropertyChanged("third_party_details"); }
        }
    }
}
