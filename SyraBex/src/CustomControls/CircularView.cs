/*
 * Draws a rounded panel whose only content is a centred label, and exposes bindable text and font
 * properties that are copied onto that label. Every property follows one path: the public setter
 * returns early on an equal value, otherwise stores it with SetValue and raises PropertyChanged. A
 * real change then runs the bindable property's callback, which re-enters the setter and writes
 * the value to the label through the matching internal Set method. The label is therefore touched
 * only by those callbacks, never by the getters.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// Rounded PancakeView holding one centred label; the text and font properties below forward to
    /// that label.
    /// </summary>
    public class CircularView : PancakeView
    {
        /// <summary>
        /// The view's single child; each internal Set method writes to it, and it is created once
        /// and never replaced.
        /// </summary>
        private Label m_Label;

        /// <summary>
        /// The label is built here, before any instance property can be assigned, so change
        /// callbacks raised later by bindings or XAML always find it.
        /// </summary>
        public CircularView()
        {
            // A transparent background lets the panel's colour show through, and the centring
            // options keep the text in the middle of the rounded shape on both axes.
            m_Label = new Label()
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = Color.Transparent
            };

            // The corner radius differs per platform to keep the shape round at the button sizes
            // used.
            CornerRadius = Device.RuntimePlatform == Device.Android ? 45 : 15;
            // The label becomes the panel's whole content, so anything placed in Content
            // afterwards would replace it and the text properties would no longer show.
            Content = m_Label;
        }

        #region Properties

        /// <summary>
        /// The callback reassigns Text, which the setter short-circuits as equal, then pushes the
        /// value to the inner label.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: "Text",
            returnType: typeof(string),
            declaringType: typeof(CircularView),
            defaultValue: string.Empty,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CircularView).Text = (string)newValue;
                (bindable as CircularView).SetText((bindable as CircularView).Text);
            });

        /// <summary>
        /// Writes only to the label; Text itself is not updated, so a direct call leaves the
        /// property and the shown text different until Text next changes.
        /// </summary>
        internal void SetText(string value)
        {
            m_Label.Text = value;
        }

        /// <summary>
        /// The ordinal equality check stops the re-entry from the propertyChanged callback.
        /// </summary>
        public string Text
        {
            // Reads from the bindable store, so values set by bindings and by this setter share
            // one storage.
            get => (string)GetValue(TextProperty);
            set
            {
                if (string.Equals(Text, value, StringComparison.Ordinal))
                    return;

                // When the value differs, SetValue runs the TextProperty callback, which is what
                // pushes the text to the label.
                SetValue(TextProperty, value);
                OnPropertyChanged(nameof(Text));
            }
        }

        /// <summary>
        /// Default black until the first change. The callback is what copies the colour to the
        /// label, so the default never reaches it.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
            propertyName: "TextColor",
            returnType: typeof(Color),
            declaringType: typeof(CircularView),
            defaultValue: Color.Black,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CircularView).TextColor = (Color)newValue;
                (bindable as CircularView).SetTextColor((bindable as CircularView).TextColor);
            });

        /// <summary>
        /// Like SetText, this changes only the label, not the TextColor property.
        /// </summary>
        internal void SetTextColor(Color value)
        {
            m_Label.TextColor = value;
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set
            {
                // Colour equality compares the components, so assigning the same colour again does
                // nothing.
                if (TextColor == value)
                    return;

                SetValue(TextColorProperty, value);
                OnPropertyChanged(nameof(TextColor));
            }
        }

        /// <summary>
        /// The default is an empty string and the callback runs only on change, so the label keeps
        /// its own font family until a different value is set.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(
            propertyName: "FontFamily",
            returnType: typeof(string),
            declaringType: typeof(CircularView),
            defaultValue: string.Empty,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CircularView).FontFamily = (string)newValue;
                (bindable as CircularView).SetFontFamily((bindable as CircularView).FontFamily);
            });

        internal void SetFontFamily(string value)
        {
            m_Label.FontFamily = value;
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set
            {
                // With an ordinal compare, null and the empty default are not equal, so setting
                // null still passes null on to the label.
                if (string.Equals(FontFamily, value, StringComparison.Ordinal))
                    return;

                SetValue(FontFamilyProperty, value);
                OnPropertyChanged(nameof(FontFamily));
            }
        }

        /// <summary>
        /// The default of 14 is not pushed to the label until the value changes.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            propertyName: "FontSize",
            returnType: typeof(double),
            declaringType: typeof(CircularView),
            defaultValue: 14.0,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CircularView).FontSize = (double)newValue;
                (bindable as CircularView).SetFontSize((bindable as CircularView).FontSize);
            });

        /// <summary>
        /// Changes only the label's size, not the FontSize property.
        /// </summary>
        internal void SetFontSize(double value)
        {
            m_Label.FontSize = value;
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set
            {
                // The comparison is exact, so two sizes differing by a tiny fraction both count as
                // changes and both reach the label.
                if (FontSize == value)
                    return;
                SetValue(FontSizeProperty, value);
                OnPropertyChanged(nameof(FontSize));
            }
        }

        /// <summary>
        /// Unlike the other properties here, the default binding mode is OneWay, so a binding does
        /// not write this value back to its source.
        /// </summary>
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(
           propertyName: "FontAttributes",
           returnType: typeof(FontAttributes),
           declaringType: typeof(CircularView),
           defaultValue: FontAttributes.None,
           defaultBindingMode: BindingMode.OneWay,
           validateValue: null,
           propertyChanged: (bindable, oldValue, newValue) =>
           {
               (bindable as CircularView).FontAttributes = (FontAttributes)newValue;
               (bindable as CircularView).SetFontAttributes((bindable as CircularView).FontAttributes);
           });

        internal void SetFontAttributes(FontAttributes value)
        {
            m_Label.FontAttributes = value;
        }

        public FontAttributes FontAttributes
        {
            get => (FontAttributes)GetValue(FontAttributesProperty);
            set
            {
                // FontAttributes is a flags value, so Bold and Italic combined arrive as one value
                // and compare as a whole.
                if (FontAttributes == value)
                    return;
                SetValue(FontAttributesProperty, value);
                OnPropertyChanged(nameof(FontAttributes));
            }
        }

        #endregion Properties
    }
}
