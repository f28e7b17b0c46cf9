/*
 * Phone-entry control built on BaseExtendedEntry that hides its underline and, while IsTelephone
 * is true, picks a landline or mobile mask from the digit count on every text change. Assigning
 * Mask goes through MaskProperty's change handler into the mask behavior that the base constructor
 * places at Behaviors[0], so the base constructor must have run before any text changes.
 */
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// Entry with a transparent underline whose mask can switch between landline and mobile phone
    /// formats.
    /// </summary>
    public class ExtendedEntryWithOutLine : BaseExtendedEntry
    {
        /// <summary>
        /// Calling base() first adds the mask behavior at Behaviors[0] before this handler is
        /// attached, so the first TextChanged can already reach SetMask.
        /// </summary>
        public ExtendedEntryWithOutLine() : base()
        {
            LineColor = Color.Transparent;
            TextChanged += ExtendedEntryWithOutLine_TextChanged;
        }

        private void ExtendedEntryWithOutLine_TextChanged(object sender, TextChangedEventArgs e)
        {
            // When IsTelephone is false, Mask keeps whatever value was bound or set, because this
            // handler leaves it alone.
            if (IsTelephone)
            {
                var control = (ExtendedEntryWithOutLine)sender;
                // Ten or fewer digits get the 8-digit local mask, more get the 9-digit one; for
                // example 11 digits selects "(XX) XXXXX-XXXX".
                var mask = (control.Text.ClearNumber().Length <= 10) ? "(XX) XXXX-XXXX" : "(XX) XXXXX-XXXX";
                // Setting Mask updates the mask behavior at once through MaskProperty's change
                // handler.
                control.Mask = mask;
            }
        }

        #region LineColor - Indica a cor da linha da entrada(Entry)

        /// <summary>
        /// The change handler writes the new value back through the setter; GetValue already
        /// returns that value, so the setter's equality check returns at once and does not loop.
        /// </summary>
        public static readonly BindableProperty LineColorProperty = BindableProperty.Create(
            propertyName: "LineColor",
            returnType: typeof(Color),
            declaringType: typeof(ExtendedEntryWithOutLine),
            defaultValue: Color.Transparent,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((ExtendedEntryWithOutLine)bindable).LineColor = (Color)newValue;
            }
            );

        public Color LineColor
        {
            get { return (Color)GetValue(LineColorProperty); }
            set
            {
                // Skipping equal colors avoids raising PropertyChanged again for values that did
                // not change.
                if (LineColor == value)
                    return;
                SetValue(LineColorProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion

        #region IsTelephone - Indica se a nesse control será usado um campo de Telefone

        /// <summary>
        /// Same write-back pattern as LineColorProperty, with the setter's equality check stopping
        /// repeats.
        /// </summary>
        public static readonly BindableProperty IsTelephoneProperty = BindableProperty.Create(
            propertyName: "IsTelephone",
            returnType: typeof(bool),
            declaringType: typeof(ExtendedEntryWithOutLine),
            defaultValue: default(bool),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((ExtendedEntryWithOutLine)bindable).IsTelephone = (bool)newValue;
            }
            );

        public bool IsTelephone
        {
            get { return (bool)GetValue(IsTelephoneProperty); }
            set
            {
                if (IsTelephone == value)
                    return;
                SetValue(IsTelephoneProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion
    }
}
