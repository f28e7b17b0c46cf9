/*
 * Supplies a bindable selectable item and a List-based collection of them that reports the checked
 * subset. ItemDescription raises a change per property only when its value differs, but
 * SelectedItems neither listens to its items nor notifies on Add or Remove. Callers therefore
 * toggle Selected on items and then call RefreshProperty, for example with
 * nameof(ListSelectedString), to have bindings re-read the derived strings, which are recomputed
 * on every read from the current Selected flags.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SyraBex.Models
{
    public class ItemDescription : ObservableObject
    {
        object _id;
        string _description;
        string _value;
        bool _selected;

        /// <summary>
        /// Id is object and compared with object.Equals, so a boxed 5 replacing another boxed 5
        /// counts as equal and raises no change.
        /// </summary>
        public object Id
        {
            get { return _id; }
            set
            {
                if (Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (string.Equals(_description, value)) return;
                _description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        public string Value
        {
            get => _value;
            set
            {
                if (string.Equals(_value, value)) return;
                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected == value) return;
                _selected = value;
                OnPropertyChanged(nameof(Selected));
            }
        }
    }

    public class SelectedItems : List<ItemDescription>, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public SelectedItems(IEnumerable<ItemDescription> selectedItems)
        {
            Clear();
            // Items are added in the given order and the same instances are kept, so toggling
            // Selected on an item here also changes it for anyone else holding it.
            AddRange(selectedItems);
        }

        public string ListSelectedString
        {
            get =>
                ConcatenaItems(this.Where(s => s.Selected));
        }

        public IEnumerable<ItemDescription> GetListSelected()
        {
            return this.Where(s => s.Selected);
        }

        public string GetListSelectedForApiCall(string paramName)
        {
            // Each selected Id is formatted with ToString and joined with "&"; for paramName "cor"
            // and selected ids 3 and 7 the result is "cor=3&cor=7", and with nothing selected it
            // is "".
            var iteens = this.Where(s => s.Selected)
                .Select(s => s.Id)
                .Aggregate("",
                    (current, next) => $"{current}{(current.IsNullOrEmpty() ? "" : "&")}{paramName}={next}");
            return iteens;
        }

        private string ConcatenaItems(IEnumerable<ItemDescription> selectedItems)
        {
            // Joins descriptions of the given items with ", ", for example "Azul, Verde"; an empty
            // input yields "".
            var itens = selectedItems.Select(s => s.Description)
                .Aggregate("",
                    (current, next) => $"{current}{(current.IsNullOrEmpty() ? "" : ", ")}{next}");
            return itens;
        }
        
        public void RefreshProperty(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }
        
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
