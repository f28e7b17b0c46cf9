/*
 * Carries an owner account string and the list of financing options returned for an installment
 * query. Setters notify only on a real change of value.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_ResponseInstallments : BaseDomain
    {
        string _configuration_owner_account;
        List<PayPal_Financing_Options> _financing_options;

        public string configuration_owner_account
        {
            get { return _configuration_owner_account; }
            set { if (string.Equals(_configuration_owner_account, value, StringComparison.Ordinal)) return; _configuration_owner_account = value; this.OnPropertyChanged("configuration_owner_account"); }
        }

        public List<PayPal_Financing_Options> financing_options
        {
            get { return _financing_options; }
            // The list is compared by reference, so filling the existing list in place notifies
            // nobody. Assign a new list to raise "financing_options".
            set { if (Equals(_financing_options, value)) return; _financing_options = value; this.OnPropertyChanged("financing_options"); }
        }
    }
}
