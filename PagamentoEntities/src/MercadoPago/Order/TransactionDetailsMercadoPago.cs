/*
 * Holds the money figures and references that come with a transaction: the financial institution,
 * four decimal amounts, an external resource URL and a payment method reference id. Amounts are
 * decimals compared by value, and strings are compared ordinally. In both cases an equal value
 * returns before the field is written or OnPropertyChanged is called.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Order
{
    public class TransactionDetailsMercadoPago : BaseDomain
    {
        private string _financial_institution;
        private decimal _net_received_amount;
        private decimal _total_paid_amount;
        private decimal _installment_amount;
        private decimal _overpaid_amount;
        private string _external_resource_url;
        private string _payment_method_reference_id;

        public string financial_institution
        {
            get { return _financial_institution; }
            set { if (string.Equals(_financial_institution, value, StringComparison.Ordinal)) return; _financial_institution = value; OnPropertyChanged("financial_institution"); }
        }

        public decimal net_received_amount
        {
            get { return _net_received_amount; }
            // A new instance reads 0 for every amount, so assigning 0 first raises nothing. A
            // later 0.00 after 0 is also skipped, because decimal equality ignores trailing zeros.
            set { if (decimal.Equals(_net_received_amount, value)) return; _net_received_amount = value; OnPropertyChanged("net_received_amount"); }
        }

        public decimal total_paid_amount
        {
            get { return _total_paid_amount; }
            set { if (decimal.Equals(_total_paid_amount, value)) return; _total_paid_amount = value; OnPropertyChanged("total_paid_amount"); }
        }

        public decimal installment_amount
        {
            get { return _installment_amount; }
            set { if (decimal.Equals(_installment_amount, value)) return; _installment_amount = value; OnPropertyChanged("installment_amount"); }
        }

        public decimal overpaid_amount
        {
            get { return _overpaid_amount; }
            // The amount is stored as given; a zero or negative overpaid amount is accepted like
            // any other decimal.
            set { if (decimal.Equals(_overpaid_amount, value)) return; _overpaid_amount = value; OnPropertyChanged("overpaid_amount"); }
        }

        public string external_resource_url
        {
            get { return _external_resource_url; }
            // The URL is kept as plain text; nothing parses or checks it before it is stored.
            set { if (string.Equals(_external_resource_url, value, StringComparison.Ordinal)) return; _external_resource_url = value; OnPropertyChanged("external_resource_url"); }
        }

        public string payment_method_reference_id
        {
            get { return _payment_method_reference_id; }
            set { if (string.Equals(_payment_method_reference_id, value, StringComparison.Ordinal)) return; _payment_method_reference_id = value; OnPropertyChanged("payment_method_reference_id"); }
        }
    }
}
