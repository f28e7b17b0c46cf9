/*
 * A Label that works as a two-state icon button. A tap gesture flips Checked, and each change to
 * Checked, CheckedImage or UnCheckedImage reruns AtualizarImagem, which puts the matching glyph
 * string into Text. Because Checked binds two-way, a tap also reaches the bound source, and a
 * change from the source redraws the glyph the same way. ImageColor and IconFontSize pass straight
 * through to the Label's own TextColor and FontSize.
 */
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// An icon-font glyph that flips Checked when tapped and shows CheckedImage or UnCheckedImage
    /// to match, e.g. the eye beside a password field.
    /// </summary>
    public class ToggleButton : Label
    {
        public ToggleButton()
        {
            VerticalTextAlignment = TextAlignment.Center;
            // The command only negates Checked; the redraw comes from the property's change
            // callback, not from here.
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Checked = !Checked) });
            // Bindable change callbacks fire only when a value really changes, so a Checked left
            // at its default false would never draw anything. This call sets the starting text,
            // which is null until an image is assigned.
            AtualizarImagem();
        }

        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(nameof(Checked), typeof(bool), typeof(ToggleButton), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((ToggleButton)bindable).AtualizarImagem());

        /// <summary>
        /// The image callbacks redraw too, so XAML can set the images and Checked in any order and
        /// the glyph still matches.
        /// </summary>
        public static readonly BindableProperty CheckedImageProperty =
            BindableProperty.Create(nameof(CheckedImage), typeof(string), typeof(ToggleButton), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ToggleButton)bindable).AtualizarImagem());

        public static readonly BindableProperty UnCheckedImageProperty =
            BindableProperty.Create(nameof(UnCheckedImage), typeof(string), typeof(ToggleButton), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ToggleButton)bindable).AtualizarImagem());

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        public string CheckedImage
        {
            get { return (string)GetValue(CheckedImageProperty); }
            set { SetValue(CheckedImageProperty, value); }
        }

        public string UnCheckedImage
        {
            get { return (string)GetValue(UnCheckedImageProperty); }
            set { SetValue(UnCheckedImageProperty, value); }
        }

        /// <summary>
        /// The glyph colour; it is copied to TextColor.
        /// </summary>
        public static readonly BindableProperty ImageColorProperty =
            BindableProperty.Create(nameof(ImageColor), typeof(Color), typeof(ToggleButton), Color.Default,
                propertyChanged: (bindable, oldValue, newValue) => ((ToggleButton)bindable).TextColor = (Color)newValue);

        public Color ImageColor
        {
            get { return (Color)GetValue(ImageColorProperty); }
            set { SetValue(ImageColorProperty, value); }
        }

        /// <summary>
        /// The glyph size; the same as FontSize.
        /// </summary>
        public double IconFontSize
        {
            get { return FontSize; }
            set { FontSize = value; }
        }

        private void AtualizarImagem()
        {
            Text = Checked ? CheckedImage : UnCheckedImage;
        }
    }
}
