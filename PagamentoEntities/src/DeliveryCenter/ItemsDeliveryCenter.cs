/*
 * Represents an order item carrying a code, name, price, quantity and total, each a BaseDomain
 * property that stores a new value and then calls OnPropertyChanged only when it differs from the
 * current one. Nothing here computes total from price and quantity; callers set all three
 * independently, so they can disagree.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;
using Newtonsoft;
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.DeliveryCenter
{
    public class ItemsDeliveryCenter : BaseDomain
    {
        #region [ Properties ]

        private string _externalCode;
        public string externalCode
        {
            get { return this._externalCode; }
            set
            {
                if (string.Equals(this._externalCode, value, System.StringComparison.Ordinal))
                    return;
                this._externalCode = value;
                this.OnPropertyChanged("externalCode");
            }
        }

        private string _name;
        public string name
        {
            get { return this._name; }
            set
            {
                if (string.Equals(this._name, value, System.StringComparison.Ordinal))
                    return;
                this._name = value;
                this.OnPropertyChanged("name");
            }
        }

        private decimal _price;
        public decimal price
        {
            get { return this._price; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale, so changing 2.5m to
                // 2.50m is treated as no change and raises no notification.
                if (decimal.Equals(this._price, value))
                    return;
                this._price = value;
                this.OnPropertyChanged("price");
            }
        }

        private int _quantity;
        public int quantity
        {
            get { return this._quantity; }
            set
            {
                // There is no range check, so zero and negative quantities are stored and notified
                // like any other value.
                if (this._quantity == value)
                    return;
                this._quantity = value;
                this.OnPropertyChanged("quantity");
            }
        }

        private decimal _total;
        public decimal total
        {
            get { return this._total; }
            set
            {
                if (decimal.Equals(this._total, value))
                    return;
                this._total = value;
                this.OnPropertyChanged("total");
            }
        }
        #endregion
    }
}
