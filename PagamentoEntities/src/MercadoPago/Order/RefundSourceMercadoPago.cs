/*
 * Names the source of a refund with three strings, id, name and type. Each is compared ordinally
 * before it is stored and reported through OnPropertyChanged.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Order
{
    public class RefundSourceMercadoPago : BaseDomain
    {
        private string _id;
        private string _name;
        private string _type;

        /// <summary>
        /// This id is a string, unlike the int id of CardMercadoPago, so the comparison is textual:
        /// "01" and "1" count as different.
        /// </summary>
        public string id
        {
            get { return _id; }
            set { if (string.Equals(_id, value, StringComparison.Ordinal)) return; _id = value; OnPropertyChanged("id"); }
        }

        public string name
        {
            get { return _name; }
            set { if (string.Equals(_name, value, StringComparison.Ordinal)) return; _name = value; OnPropertyChanged("name"); }
        }

        public string type
        {
            get { return _type; }
            set { if (string.Equals(_type, value, StringComparison.Ordinal)) return; _type = value; OnPropertyChanged("type"); }
        }
    }
}
