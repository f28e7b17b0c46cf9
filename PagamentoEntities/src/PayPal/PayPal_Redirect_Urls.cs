/*
 * Holds the return and cancel URLs as strings; each setter ignores a value that is ordinally equal
 * to the stored one and otherwise stores it and calls the inherited OnPropertyChanged, so a URL
 * differing only in letter case counts as a change.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Redirect_Urls : BaseDomain
    {
        private string return_url_;
        public string return_url
        {
            get { return return_url_; }
            set
            {
                if (string.Equals(return_url_, value, System.StringComparison.Ordinal)) { return; }
                return_url_ = value;
                OnPropertyChanged("return_url");
            }
        }

        private string cancel_url_;
        public string cancel_url
        {
            get { return cancel_url_; }
            set
            {
                if (string.Equals(cancel_url_, value, System.StringComparison.Ordinal)) { return; }
                cancel_url_ = value;
                OnPropertyChanged("cancel_url");
            }
        }
    }
}
