/*
 * Entry for a whole-number percentage, capped at 100, that shows its value as text such as "% 25".
 * Edits are parsed into the two-way NumericValue, and an edit above 100 is rejected by putting
 * back the previous text. Any change to NumericValue rewrites the text in the "% n" form.
 */
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class PercentageEntry : ExtendedEntry
    {
        public static readonly BindableProperty NumericValueProperty = BindableProperty.Create(
            "NumericValue",
            typeof(int),
            typeof(PercentageEntry),
            null, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
            {
                SetDisplayFormat((PercentageEntry)bindable);
            });

        public PercentageEntry()
        {
            Keyboard = Keyboard.Numeric;
            TextChanged += PercentageEntry_TextChanged;
        }

        public int? NumericValue
        {
            get
            {
                return (int?)GetValue(NumericValueProperty);
            }
            set
            {
                if (NumericValue == value)
                    return;

                SetValue(NumericValueProperty, value);
                OnPropertyChanged();
            }
        }

        private void PercentageEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            var percentageEntry = (PercentageEntry)sender;

            bool isNumber = int.TryParse(e.NewTextValue.ClearNumber(), out int result);

            // An edit that cannot be parsed leaves result at 0, which passes this check. Clearing
            // the field therefore sets NumericValue to 0. If it was already 0, the property
            // callback does not fire, and the explicit SetDisplayFormat below restores "% 0".
            if (result <= 100)
            {
                percentageEntry.NumericValue = result;

                if (!isNumber)
                    SetDisplayFormat(percentageEntry);
            }
            else
                percentageEntry.Text = e.OldTextValue;
        }

        static void SetDisplayFormat(PercentageEntry entry)
        {
            if (entry.NumericValue.HasValue)
            {
                // Set relevant display text
                entry.Text = string.Format("% {0}", entry.NumericValue);
            }
            else
            {
                entry.Text = "% 0";
            }
        }
    }
}
