/*
 * Shows a short piece of bold text inside a rounded, shadowless frame, and exposes the label's
 * color, font attributes, family, size and text as bindable properties. Each property has a change
 * callback that calls an internal Set method, and that method writes the new value into the one
 * inner label. The callbacks run only when a value differs from the last one, so the label's
 * starting values are set by hand in the constructor to match the property defaults.
 */
using System;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class ChipView : Frame
    {
        /// <summary>
        /// The only label in the chip; the Set methods are the only code that changes it after
        /// construction.
        /// </summary>
        Label m_Label;

        public ChipView()
        {
            // Android gets a rounder corner radius (15) than every other platform (10).
            CornerRadius = Device.RuntimePlatform == "Android" ? 15 : 10;
            Padding = 0;
            HasShadow = false;
            VerticalOptions = LayoutOptions.Center;

            var containerStack = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(10, 0, 10, 0) };
            // Color black, size 11 and bold match the defaults of ChipTextColor, ChipFontSize and
            // ChipFontAttributes, so the label is right before any callback runs. Font family and
            // text are left unset until their properties change.
            m_Label = new Label { TextColor = ChipTextColor, FontSize = 11, FontAttributes = FontAttributes.Bold, VerticalTextAlignment = TextAlignment.Center };
            containerStack.Children.Add(m_Label);

            Content = containerStack;
        }

        /// <summary>
        /// The callback writes the value back through the CLR setter. The setter finds it equal to
        /// the stored value and returns at once, so there is no loop, and the label is then
        /// updated.
        /// </summary>
        public static readonly BindableProperty ChipTextColorProperty =
            BindableProperty.Create(nameof(ChipTextColor), typeof(Color), typeof(ChipView), Color.Black, BindingMode.TwoWay,
                null, (bindable, oldValue, newValue) =>
                {
                    (bindable as ChipView).ChipTextColor = (Color)newValue;
                    (bindable as ChipView).SetTextColor((bindable as ChipView).ChipTextColor);
                }, null, null);

        internal void SetTextColor(Color color)
        {
            m_Label.TextColor = color;
        }

        public Color ChipTextColor
        {
            get { return (Color)GetValue(ChipTextColorProperty); }
            set
            {
                // Returning early on an equal value ends the write-back from the change callback
                // and avoids a second SetValue.
                if (ChipTextColor == value)
                    return;

                SetValue(ChipTextColorProperty, value);
                OnPropertyChanged(nameof(ChipTextColor));
            }
        }

        /// <summary>
        /// Its default binding mode is OneWay, while color, family and size default to TwoWay.
        /// </summary>
        public static readonly BindableProperty ChipFontAttributesProperty =
          BindableProperty.Create(nameof(ChipFontAttributes), typeof(FontAttributes), typeof(ChipView), FontAttributes.Bold, BindingMode.OneWay,
              null, (bindable, oldValue, newValue) =>
              {
                  (bindable as ChipView).ChipFontAttributes=(FontAttributes)newValue;
                  (bindable as ChipView).SetFontAttributes((bindable as ChipView).ChipFontAttributes);
              }, null, null);

        internal void SetFontAttributes(FontAttributes value)
        {
            m_Label.FontAttributes = value;
        }

        public FontAttributes ChipFontAttributes
        {
            get { return (FontAttributes)GetValue(ChipFontAttributesProperty); }
            set
            {
                if (ChipFontAttributes == value)
                    return;

                SetValue(ChipFontAttributesProperty, value);
                OnPropertyChanged(nameof(ChipFontAttributes));
            }
        }

        public static readonly BindableProperty ChipFontFamilyProperty =
                BindableProperty.Create(nameof(ChipFontFamily), typeof(string), typeof(ChipView), "", BindingMode.TwoWay,
                    null, (bindable, oldValue, newValue) =>
                    {
                        (bindable as ChipView).ChipFontFamily = (string)newValue;
                        (bindable as ChipView).SetFontFamily((bindable as ChipView).ChipFontFamily );
                    }, null, null);

        internal void SetFontFamily(string value)
        {
            m_Label.FontFamily = value;
        }

        public string ChipFontFamily
        {
            get { return (string)GetValue(ChipFontFamilyProperty); }
            set
            {
                // Compared ordinally, so a family name that differs only in case still counts as a
                // change.
                if (string.Equals(ChipFontFamily,value,StringComparison.Ordinal))
                    return;

                SetValue(ChipFontFamilyProperty, value);
                OnPropertyChanged(nameof(ChipFontFamily));
            }
        }

        public static readonly BindableProperty ChipFontSizeProperty =
             BindableProperty.Create(nameof(ChipFontSize), typeof(double), typeof(ChipView), (double)11, BindingMode.TwoWay,
                 null, (bindable, oldValue, newValue) =>
                 {
                     (bindable as ChipView).ChipFontSize = (double)newValue;
                     (bindable as ChipView).SetFontSize((bindable as ChipView).ChipFontSize);
                 }, null, null);

        internal void SetFontSize(double value)
        {
            m_Label.FontSize = value;
        }

        public double ChipFontSize
        {
            get { return (double)GetValue(ChipFontSizeProperty); }
            set
            {
                if (ChipFontSize == value)
                    return;

                SetValue(ChipFontSizeProperty, value);
                OnPropertyChanged(nameof(ChipFontSize));
            }
        }

        /// <summary>
        /// Same callback pattern as the other chip properties: write back through the guarded
        /// setter, then push the value to the label.
        /// </summary>
        public static readonly BindableProperty ChipTextProperty =
            BindableProperty.Create(nameof(ChipText), typeof(string), typeof(ChipView), "", BindingMode.OneWay,
                null, (bindable, oldValue, newValue) =>
                {
                    (bindable as ChipView).ChipText = (string)newValue;
                    (bindable as ChipView).SetLabelText((bindable as ChipView).ChipText);
                }, null, null);
        internal void SetLabelText(string value)
        {
            // Null or empty text becomes five spaces, so the label still holds characters to
            // measure. Example: ChipText set to "" shows a blank chip instead of no label text.
            m_Label.Text = string.IsNullOrEmpty(value) ? "     " : value;
        }

        public string ChipText
        {
            get { return (string)GetValue(ChipTextProperty); }
            set
            {
                if (string.Equals(ChipText,value,StringComparison.Ordinal))
                    return;

                SetValue(ChipTextProperty, value);
                OnPropertyChanged(nameof(ChipText));
            }
        }


    }
}
