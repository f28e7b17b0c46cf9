/*
 * Carries a single status string; its setter ignores an ordinal-equal value and otherwise stores
 * it and calls OnPropertyChanged("status").
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago
{
    [Serializable]
    public class PaymentUpdateMercadoPago : BaseDomain
    {
        private string _status;
        
        public string status
        {
            get => _status;
            set
            {
                if (String.Equals(_status, value, StringComparison.Ordinal)) return;
                _status = value;
                OnPropertyChanged("status");
            }
        }
    }
}
