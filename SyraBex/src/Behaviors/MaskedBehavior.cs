using System;
using System.Timers;
using Xamarin.Forms;
using SyraBex.CustomControls;

namespace SyraBex.Behaviors
{
    public class MaskedBehavior : Behavior<ExtendedEntry>
    {
        string currencySimbol = "";
        public string CurrencySimbol
        {
            get => currencySimbol;
            set
            {
                if (string.Equals(currencySimbol, value, StringComparison.Ordinal))
                {
                    return;
                }

                currencySimbol = value;
                OnPropertyChanged();
            }
        }

        bool useMilhar = false;
        public bool UseMilhar
        {
            get => useMilhar;
            set
            {
                if (useMilhar == value)
                    return;

                useMilhar = value;

                OnPropertyChanged();
            }
        }

        int decimalPlaces;
        public int DecimalPlaces
        {
            get => decimalPlaces;
            set
            {
                if (decimalPlaces == value)
                    return;

                decimalPlaces = value;

                OnPropertyChanged();
            }
        }

        protected override void OnAttachedTo(ExtendedEntry entry)
        {
            entry.TextChanged += OnEntryTextChanged;
            entry.Focused += Entry_Focused;

            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(ExtendedEntry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            entry.Focused -= Entry_Focused;

            base.OnDetachingFrom(entry);
        }

        private void Entry_Focused(object sender, FocusEventArgs e)
        {
            var entry = sender as ExtendedEntry;

            string text = entry.Text;
            // Clearing first makes the second assignment a real change, so TextChanged fires for
            // it. The intermediate empty text returns early in OnEntryTextChanged.
            entry.Text = "";
            entry.Text = text;
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            var entry = sender as ExtendedEntry;

            string text = entry.Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            double d = text.ToDouble(DecimalPlaces);

            bool useMilhar = UseMilhar;
            // Example: with symbol "R$", UseMilhar true and DecimalPlaces 2 the format is "{1}
            // {0:N2}", so 1234.5 becomes "R$ 1,234.50" under en-US rules. With no symbol and
            // UseMilhar false the format is "{1}{0:F2}", giving "1234.50". Separators follow the
            // current culture.
            text = string.Format("{1}" + (!string.IsNullOrEmpty(CurrencySimbol) ? " " : "") + "{0:" + (useMilhar ? "N" : "F") + DecimalPlaces.ToString() + "}", d, CurrencySimbol);

            // Writing Text raises TextChanged again; the comparison stops the loop once the text
            // is already formatted.
            if (entry.Text != text)
            {
                entry.Text = text;
            }
        }
    }
}
