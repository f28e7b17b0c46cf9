/*
 * Wraps a single string code in a BaseDomain object; its setter ignores a value that is ordinally
 * equal to the current one and otherwise stores it and calls the inherited OnPropertyChanged with
 * the property name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestMetadata : BaseDomain
    {

        private string mundipagg_payment_method_codeField;

        public string mundipagg_payment_method_code
        {
            get
            {
                return this.mundipagg_payment_method_codeField;
            }
            set
            {
                if (string.Equals(this.mundipagg_payment_method_codeField, value, System.StringComparison.Ordinal))
                    return;

                this.mundipagg_payment_method_codeField = value;
                OnPropertyChanged("mundipagg_payment_method_code");
            }
        }
    }
}
