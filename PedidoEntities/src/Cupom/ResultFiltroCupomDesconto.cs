/*
 * Holds the result of a coupon search: the filter that was used, the matching coupons and the page
 * settings. Each property's setter returns early when object.Equals reports the new value equal to
 * the stored one; otherwise it stores the value and raises the inherited OnPropertyChanged with
 * the property's name.
 */
using PedidoEntities.Settings;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PedidoEntities.Cupom
{
    public class ResultFiltroCupomDesconto : BaseDomain
    {

        private FiltroCupomDesconto _Filters;
        private List<CupomDesconto> _Cupons;
        private ConfiguracaoPagina _Settings;
        public ResultFiltroCupomDesconto()
        {
        }

        public FiltroCupomDesconto Filters
        {
            get
            {
                return _Filters;
            }
            set
            {
                if (object.Equals(_Filters, value))
                    return;
                _Filters = value;
                OnPropertyChanged("Filters");
            }
        }

        public List<CupomDesconto> Cupons
        {
            get
            {
                return _Cupons;
            }
            set
            {
                // List<T> compares by reference here, so assigning a new list with the same
                // coupons still raises the notification, while changes made inside the current
                // list raise none.
                if (object.Equals(_Cupons, value))
                    return;
                _Cupons = value;
                OnPropertyChanged("Cupons");
            }
        }

        public ConfiguracaoPagina Settings
        {
            get
            {
                return _Settings;
            }
            set
            {
                if (object.Equals(_Settings, value))
                    return;
                _Settings = value;
                OnPropertyChanged("Settings");
            }
        }
    }
}
