/*
 * Wraps one PayPal_Sale and calls OnPropertyChanged only when object.Equals finds the assigned
 * sale different from the stored one.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Related_Resources : BaseDomain
    {
        PayPal_Sale _sale;

        public PayPal_Sale sale
        {
            get { return _sale; }
            set { if (Equals(_sale, value)) return; _sale = value; this.OnPropertyChanged("sale"); }
        }
    }
}
