using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace SyraBex.Behaviors
{
    /// <summary>
    /// Formats the digits typed in an entry into Mask, where each 'X' takes one digit and any
    /// other character is copied as a separator; digits beyond the mask are dropped.
    /// </summary>
    public class MaskedBehaviorPhone : Behavior<Entry>
    {
        private Entry _entry;

        private string _mask = "";
        public string Mask
        {
            get => _mask;
            set
            {
                _mask = value ?? "";
                if (_entry != null)
                {
                    AplicarMascara(_entry);
                }
            }
        }

        protected override void OnAttachedTo(Entry entry)
        {
            _entry = entry;
            entry.TextChanged += OnEntryTextChanged;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            _entry = null;
            base.OnDetachingFrom(entry);
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            // More digits than the mask holds: the entry's own TextChanged handler, which runs
            // after this one, may still switch to a longer mask (ExtendedEntryWithOutLine does for
            // mobile numbers), so the extra digits are dropped only once the event is over.
            if (_mask.Length > 0 && !string.IsNullOrEmpty(entry.Text) && entry.Text.ClearNumber().Length > _mask.Count(c => c == 'X'))
            {
                Device.BeginInvokeOnMainThread(() => AplicarMascara(entry));
                return;
            }
            AplicarMascara(entry);
        }

        private void AplicarMascara(Entry entry)
        {
            if (string.IsNullOrEmpty(_mask) || string.IsNullOrEmpty(entry.Text))
            {
                return;
            }

            var digitos = entry.Text.ClearNumber();
            var texto = new StringBuilder();
            var indice = 0;
            foreach (var c in _mask)
            {
                if (indice >= digitos.Length)
                {
                    break;
                }
                texto.Append(c == 'X' ? digitos[indice++] : c);
            }

            // Assigning Text raises TextChanged again; the second pass finds it unchanged.
            if (entry.Text != texto.ToString())
            {
                entry.Text = texto.ToString();
            }
        }
    }
}
