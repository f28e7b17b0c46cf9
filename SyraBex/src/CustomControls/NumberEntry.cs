/*
 * Numeric entry that keeps a double Value in step with its text and passes its formatting options
 * to a MaskedBehavior. The constructor attaches the mask behavior and subscribes to TextChanged,
 * and each edit parses the text back into Value, which binds two-way. The currency symbol,
 * thousands separator flag and decimal places are bindable properties. Their change callbacks push
 * each new setting into the behavior held at Behaviors[1], so that behavior must be in place
 * before any of them moves off its default.
 */
using Xamarin.Forms;
using SyraBex.Behaviors;

namespace SyraBex.CustomControls
{
    public partial class NumberEntry : ExtendedEntry
    {
        public static BindableProperty CurrencySimbolProperty =
            BindableProperty.Create(
                "CurrencySimbol",
                typeof(string),
                typeof(NumberEntry),
                "",
                BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // The callback assigns the CLR property the value that is already stored, so
                    // the setter sees the two as equal and returns without looping. Only the
                    // SetCurrencySimbol call does any work.
                    var entry = (NumberEntry)bindable;
                    entry.CurrencySimbol = (string)newValue;
                    entry.SetCurrencySimbol(entry.CurrencySimbol);
                });

        public static BindableProperty ClearWhenZeroValueProperty =
            BindableProperty.Create(
                "ClearWhenZeroValue",
                typeof(bool),
                typeof(NumberEntry),
                false,
                BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var entry = (NumberEntry)bindable;
                    entry.ClearWhenZeroValue = (bool)newValue;
                });

        public static BindableProperty UseMilharProperty =
            BindableProperty.Create(
                "UseMilhar",
                typeof(bool),
                typeof(NumberEntry),
                true,
                BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var entry = (NumberEntry)bindable;
                    entry.UseMilhar = (bool)newValue;
                    entry.SetUseMilhar(entry.UseMilhar);
                });


        public static BindableProperty DecimalPlacesProperty =
            BindableProperty.Create(
                "DecimalPlaces",
                typeof(int),
                typeof(NumberEntry),
                2,
                BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var entry = (NumberEntry)bindable;
                    entry.DecimalPlaces = (int)newValue;
                    entry.SetDecimalPlaces(entry.DecimalPlaces);
                });

        /// <summary>
        /// The binding is two-way by default, so numbers typed by the user flow back to the bound
        /// source through NumberEntry_TextChanged.
        /// </summary>
        public static BindableProperty ValueProperty =
            BindableProperty.Create(
                "Value",
                typeof(double),
                typeof(NumberEntry),
                0.00,
                BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var entry = (NumberEntry)bindable;
                    entry.Value = (double)newValue;
                    entry.SetValue(entry.Value);
                });

        public NumberEntry()
        {
            Keyboard = Keyboard.Numeric;
            // These mask settings repeat the bindable defaults of 2 places and thousands separator
            // on. The property callbacks run only when a value differs from its default, so they
            // would never bring the behavior into line with those defaults.
            Behaviors.Add(new MaskedBehavior { DecimalPlaces = 2, UseMilhar = true });
            TextChanged += NumberEntry_TextChanged;
        }

        internal override object GetValueForUnfocusedCommand()
        {
            // Gives the parsed number, not the raw text, to the base entry's unfocus handling.
            return Value;
        }

        private void NumberEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            var text = (sender as Entry).Text;
            Value = string.IsNullOrEmpty(text) ? 0 : text.ToDouble(DecimalPlaces);
        }

        /// <summary>
        /// Expects the mask behavior at index 1 of Behaviors; if another type sits there, the as
        /// cast gives null and the assignment throws.
        /// </summary>
        internal void SetCurrencySimbol(string value)
        {
            (Behaviors[1] as MaskedBehavior).CurrencySimbol = value;
        }

        public string CurrencySimbol
        {
            get { return (string)GetValue(CurrencySimbolProperty); }
            set
            {
                if (CurrencySimbol == value)
                    return;

                SetValue(CurrencySimbolProperty, value);
                OnPropertyChanged();
            }
        }

        public bool ClearWhenZeroValue
        {
            get { return (bool)GetValue(ClearWhenZeroValueProperty); }
            set
            {
                if (ClearWhenZeroValue == value)
                    return;

                SetValue(ClearWhenZeroValueProperty, value);
                OnPropertyChanged();
            }
        }

        internal void SetUseMilhar(bool value)
        {
            (Behaviors[1] as MaskedBehavior).UseMilhar = value;
        }

        public bool UseMilhar
        {
            get { return (bool)GetValue(UseMilharProperty); }
            set
            {
                if (UseMilhar == value)
                    return;

                SetValue(UseMilharProperty, value);
                OnPropertyChanged();
            }
        }

        internal void SetDecimalPlaces(int value)
        {
            (Behaviors[1] as MaskedBehavior).DecimalPlaces = value;
        }

        public int DecimalPlaces
        {
            get { return (int)GetValue(DecimalPlacesProperty); }
            set
            {
                if (DecimalPlaces == value)
                    return;

                SetValue(DecimalPlacesProperty, value);
                OnPropertyChanged();
            }
        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set
            {
                // The comparison is an exact double equality. Returning early keeps bindings from
                // getting a change notification when the parsed value has not changed.
                if (Value == value)
                    return;

                SetValue(ValueProperty, value);
                OnPropertyChanged();
            }
        }

    }
}
