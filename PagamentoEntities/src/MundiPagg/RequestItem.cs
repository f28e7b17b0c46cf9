/*
 * Represents one line of an order with a code, a description, an integer amount and an integer
 * quantity. Each setter returns early on an unchanged value; otherwise it stores the value and
 * raises OnPropertyChanged with the property name.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestItem : BaseDomain
    {
        private string _code;
        public string code
        {
            get { return _code; }
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                _code = value;
                OnPropertyChanged(nameof(code));
            }
        }
        private int _amount;
        /// <summary>
        /// amount is an int, not a decimal, and nothing here relates it to quantity or multiplies
        /// the two; zero or negative values are stored as given.
        /// </summary>
        public int amount
        {
            get { return _amount; }
            set
            {
                if (_amount == value)
                {
                    return;
                }

                _amount = value;
                OnPropertyChanged(nameof(amount));
            }
        }
        private string _description;
        public string description
        {
            get { return _description; }
            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                OnPropertyChanged(nameof(description));
            }
        }
        private int _quantity;
        public int quantity
        {
            get { return _quantity; }
            set
            {
                // A fresh item holds quantity 0, so assigning 0 first raises no notification,
                // while moving from 0 to 3 raises one.
                if (_quantity == value)
                {
                    return;
                }

                _quantity = value;
                OnPropertyChanged(nameof(quantity));
            }
        }
    }
}
