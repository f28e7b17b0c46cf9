/*
 * Pairs a network string with a list of PayPal_Qualifying_Financing_Options, both behind compare,
 * store and notify setters.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Financing_Options : BaseDomain
    {
        private string network1;
        private List<PayPal_Qualifying_Financing_Options> qualifying_financing_options1;

        public string network {
            get { return network1; }
            set {
                if (string.Equals(network1, value, StringComparison.Ordinal))
                    return;
                network1 = value;
                OnPropertyChanged("network");
            }
        }

        public List<PayPal_Qualifying_Financing_Options> qualifying_financing_options {
            get { return qualifying_financing_options1; }
            set {
                // The check is by list reference: a new list with the same contents still
                // notifies, while editing the existing list in place does not, since the getter
                // hands back the stored list itself.
                if (object.Equals(qualifying_financing_options1, value))
                    return;
                qualifying_financing_options1 = value;
                OnPropertyChanged("qualifying_financing_options");
            }
        }
    }
}
