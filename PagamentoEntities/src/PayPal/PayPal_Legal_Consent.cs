/*
 * Records a consent as a type string and a granted flag, each setter storing and notifying only on
 * change.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Legal_Consent : BaseDomain
    {
        private string type1;
        private bool granted1;

        public string type {
            get { return type1; }
            set {
                if (string.Equals(type1, value, StringComparison.Ordinal))
                    return;
                type1 = value;
                OnPropertyChanged("type");
            }
        }

        public bool granted {
            get { return granted1; }
            set {
                // granted defaults to false, so only a move to true, or back to false after that,
                // raises a notification.
                if (granted1 == value)
                    return;
                granted1 = value;
                OnPropertyChanged("granted");
            }
        }
    }
}
