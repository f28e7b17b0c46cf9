/*
 * Defines two serializable BaseDomain objects. MercadoPagoBack_Urls holds three strings named
 * success, pending and failure; MercadoPagoPreference holds a list of MercadoPagoItem, one
 * MercadoPagoBack_Urls, an external reference and an int sponsor_id. Both use the same compare,
 * store, then OnPropertyChanged setter pattern, so assigning an equal value raises nothing.
 */
using System;
using System.Collections.Generic;
using PagamentoEntities.MercadoPago.Order;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Preference
{
    [Serializable]
    public class MercadoPagoBack_Urls : BaseDomain
    {
        private string _success;
        private string _pending;
        private string _failure;
        
        public string success
        {
            get => _success;
            set
            {
                if (String.Equals(_success, value, StringComparison.Ordinal)) return;
                _success = value;
                OnPropertyChanged("success");
            }
        }

        public string pending
        {
            get => _pending;
            set
            {
                if (String.Equals(_pending, value, StringComparison.Ordinal)) return;
                _pending = value;
                OnPropertyChanged("pending");
            }
        }

        public string failure
        {
            get => _failure;
            set
            {
                if (String.Equals(_failure, value, StringComparison.Ordinal)) return;
                _failure = value;
                OnPropertyChanged("failure");
            }
        }
    }
    [Serializable]
    public class MercadoPagoPreference : BaseDomain
    {
        /// <summary>
        /// The field is named _itens but the property and its notification string are items; keep
        /// the string tied to the property name.
        /// </summary>
        private List<MercadoPagoItem> _itens;
        private MercadoPagoBack_Urls _backUrls;
        private string _externalReference;
        private int _sponsorId;
        
        public List<MercadoPagoItem> items
        {
            get => _itens;
            set
            {
                // List<T> equality is by reference, so a new list with the same items notifies,
                // while adding to the held list does not.
                if (Equals(_itens, value)) return;
                _itens = value;
                OnPropertyChanged("items");
            }
        }

        public MercadoPagoBack_Urls back_urls
        {
            get => _backUrls;
            set
            {
                // Editing success, pending or failure on the held MercadoPagoBack_Urls calls
                // OnPropertyChanged on that object, not on this preference, because the back_urls
                // reference stays the same.
                if (Equals(_backUrls, value)) return;
                _backUrls = value;
                OnPropertyChanged("back_urls");
            }
        }
        
        public string external_reference
        {
            get => _externalReference;
            set
            {
                if (String.Equals(_externalReference, value, StringComparison.Ordinal)) return;
                _externalReference = value;
                OnPropertyChanged("external_reference");
            }
        }

        /// <summary>
        /// Here sponsor_id is an int defaulting to 0, while PaymentMercadoPagoResult holds
        /// sponsor_id as a string; moving the value between them needs a parse or ToString.
        /// </summary>
        public int sponsor_id
        {
            get => _sponsorId;
            set
            {
                if (_sponsorId == value) return;
                _sponsorId = value;
                OnPropertyChanged("sponsor_id");
            }
        }
    }
}
