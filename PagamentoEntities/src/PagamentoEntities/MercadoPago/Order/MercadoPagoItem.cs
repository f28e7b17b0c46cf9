/*
 * Describes one order line: a string id, title, description, picture URL and category, plus an
 * integer quantity and a decimal unit price. Every setter returns early on an equal value, so
 * OnPropertyChanged fires once per real change; strings compare ordinally and numbers by value.
 * Nothing here computes a line total or checks ranges, so a zero or negative quantity or price is
 * stored as given.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
    public class MercadoPagoItem : BaseDomain
    {
        private string _id;
        private string _title;
        private string _description;
        private string _picture_url;
        private string _category_id;
        private int _quantity;
        private decimal _unit_price;

        public string id
        {
            get { return _id; }
            set
            {
                if (string.Equals(_id, value, System.StringComparison.Ordinal))
                    return;
                _id = value;
                OnPropertyChanged("id");
            }
        }
        public string title
        {
            get { return _title; }
            set
            {
                if (string.Equals(_title, value, System.StringComparison.Ordinal))
                    return;
                _title = value;
                OnPropertyChanged("title");
            }
        }
        public string description
        {
            get { return _description; }
            set
            {
                if (string.Equals(_description, value, System.StringComparison.Ordinal))
                    return;
                _description = value;
                OnPropertyChanged("description");
            }
        }
        public string picture_url
        {
            get { return _picture_url; }
            set
            {
                // The URL is stored as given, with no format check.
                if (string.Equals(_picture_url, value, System.StringComparison.Ordinal))
                    return;
                _picture_url = value;
                OnPropertyChanged("picture_url");
            }
        }
        public string category_id
        {
            get { return _category_id; }
            set
            {
                if (string.Equals(_category_id, value, System.StringComparison.Ordinal))
                    return;
                _category_id = value;
                OnPropertyChanged("category_id");
            }
        }
        public int quantity
        {
            get { return _quantity; }
            set
            {
                // Quantity starts at 0; setting 0 on a new item raises nothing, while setting 3
                // raises one change.
                if (_quantity == value)
                    return;
                _quantity = value;
                OnPropertyChanged("quantity");
            }
        }
        public decimal unit_price
        {
            get { return _unit_price; }
            set
            {
                // decimal.Equals ignores scale: with 10.5 stored, assigning 10.50 counts as equal,
                // so the field keeps 10.5 and no change is raised.
                if (decimal.Equals(_unit_price, value))
                    return;
                _unit_price = value;
                OnPropertyChanged("unit_price");
            }
        }
    }
}
