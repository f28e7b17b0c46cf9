/*
 * Formats a Label's text against a mask as the text changes. Setting Mask rebuilds a map from each
 * non-'X' mask index to its literal character. Each later change to the label's Text inserts any
 * missing literals at those indexes, or drops the last character once the text is longer than the
 * mask. Writing the result back re-enters the handler, which stops once nothing changes.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyraBex.Behaviors
{
    public class PhoneNumberMaskLabelBehavior : Behavior<Label>
    {
        #region BindableProperties

        /// <summary>
        /// A new Mask, from code or a binding, rebuilds the literal map through SetMask; the
        /// default empty mask leaves formatting off.
        /// </summary>
        public static BindableProperty MaskProperty = BindableProperty.Create(propertyName: nameof(Mask),
            returnType: typeof(string),
            declaringType: typeof(PhoneNumberMaskLabelBehavior),
            defaultValue: "",
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((PhoneNumberMaskLabelBehavior)bindable).Mask = ((string)newValue);
                ((PhoneNumberMaskLabelBehavior)bindable).SetMask(((PhoneNumberMaskLabelBehavior)bindable).Mask);
            });

        #endregion

        /// <summary>
        /// Maps mask index to literal character; null while Mask is null or empty, which turns
        /// formatting off.
        /// </summary>
        private IDictionary<int, char> _positions;

        protected override void OnAttachedTo(Label label)
        {
            label.PropertyChanged += Label_BindingContextChanged;
            base.OnAttachedTo(label);
        }

        protected override void OnDetachingFrom(Label label)
        {
            label.PropertyChanged -= Label_BindingContextChanged;
            base.OnDetachingFrom(label);
        }

        void Label_BindingContextChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The handler runs for every property change of the label, so all changes other than
            // Text are ignored here.
            if (!e.PropertyName.Equals("Text"))
            {
                return;
            }

            Label label = sender as Label;
            string unmasked = label.Text;
            if (string.IsNullOrWhiteSpace(unmasked) || _positions == null)
            {
                return;
            }

            // Text longer than the mask loses its last character; that assignment calls back in
            // and is checked again.
            if (unmasked.Length > Mask.Length)
            {
                label.Text = unmasked.Remove(unmasked.Length - 1);
            }
            else
            {
                // With mask "(XXX) XXX-XXXX", the text "(1234" lacks ')' at 4 and becomes
                // "(123)4", then lacks ' ' at 5 and becomes "(123) 4". Index 9 lies beyond its
                // length and is skipped.
                foreach (KeyValuePair<int, char> position in _positions)
                {
                    if (unmasked.Length >= position.Key + 1)
                    {
                        string key = position.Value.ToString();
                        if (unmasked.Substring(position.Key, 1) != key)
                        {
                            unmasked = unmasked.Insert(position.Key, key);
                        }
                    }
                }

                // Assigning only on a difference ends the re-entry that this assignment itself
                // starts.
                if (label.Text != unmasked)
                {
                    label.Text = unmasked;
                }
            }
        }

        public string Mask
        {
            get => (string)GetValue(MaskProperty);
            set
            {
                if (string.Equals(Mask, (string)value, StringComparison.Ordinal))
                {
                    return;
                }
                else
                {
                    SetValue(MaskProperty, (string)value);
                    OnPropertyChanged(nameof(Mask));
                }
            }
        }

        internal void SetMask(string value)
        {
            SetPositions();
        }

        internal void SetPositions()
        {
            if (String.IsNullOrEmpty(Mask))
            {
                this._positions = null;
                return;
            }

            var dictionary = new Dictionary<int, char>();
            // Every character other than 'X' is a literal, added in ascending index order.
            for (var i = 0; i < Mask.Length; i++)
            {
                if (Mask[i] != 'X')
                {
                    dictionary.Add(i, Mask[i]);
                }
            }

            this._positions = dictionary;
        }
    }
}
