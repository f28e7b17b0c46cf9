/*
 * Adds a bindable CustomBackgroundColor to a material card. Its change callback copies each new
 * value into the card's BackgroundColor.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using XF.Material.Forms.UI;

namespace SyraBex.CustomControls
{
    public class CustomCard : MaterialCard
    {
        /// <summary>
        /// The default is Transparent. The callback runs only when the value changes, so a card
        /// that never sets this property keeps its own BackgroundColor.
        /// </summary>
        public static readonly BindableProperty CustomBackgroundColorProperty =
                                BindableProperty.Create("CustomBackgroundColor",typeof(Color), typeof(CustomCard), Color.Transparent, BindingMode.OneWay,
                                    null, OnCustomBackgroundColorPropertyChanged);


        private static void OnCustomBackgroundColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is MaterialCard)
            {
                (bindable as MaterialCard).BackgroundColor = (Color)newValue;
            }
        }

        public Color CustomBackgroundColor
        {
            get { return (Color)GetValue(CustomBackgroundColorProperty); }
            set
            {
                if (CustomBackgroundColor == value)
                    return;

                SetValue(CustomBackgroundColorProperty, value);
                OnPropertyChanged(nameof(CustomBackgroundColor));
            }
        }


    }
}
