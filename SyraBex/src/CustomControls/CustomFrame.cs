using Xamarin.Forms;
using Xamarin.Forms.PancakeView;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// Gives a pancake view separate bindable BorderColor and BorderThickness properties. Each
    /// change callback builds a new Border from the changed value and the current value of the
    /// other property, so the two always stay together on the view.
    /// </summary>
    public class CustomFrame : Xamarin.Forms.PancakeView.PancakeView
    {
        public static readonly BindableProperty BorderColorProperty =
                                BindableProperty.Create("BorderColor", typeof(Color), typeof(CustomFrame), Color.Black, BindingMode.OneWay,
                                    null, OnBorderColorPropertyChanged);

        private static void OnBorderColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is CustomFrame)
            {
                var frame = (CustomFrame)bindable;
                // A new Border object is assigned rather than an existing one edited. Example:
                // BorderColor set to red while thickness stays 2 gives Border { red, 2 }.
                frame.Border = new Border { Color = (Color)newValue, Thickness = frame.BorderThickness };
            }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set
            {
                if (BorderColor == value)
                    return;

                SetValue(BorderColorProperty, value);
                OnPropertyChanged(nameof(BorderColor));
            }
        }


        public static readonly BindableProperty BorderThicknessProperty =
                                BindableProperty.Create("BorderThickness", typeof(int), typeof(CustomFrame), 2, BindingMode.OneWay,
                                    null, OnBorderThicknessPropertyChanged);

        private static void OnBorderThicknessPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is CustomFrame)
            {
                var frame = (CustomFrame)bindable;
                // Takes the stored BorderColor, so setting the thickness to 5 before any color
                // change gives Border { black, 5 }.
                frame.Border = new Border { Color = frame.BorderColor, Thickness = (int)newValue };
            }
        }

        public int BorderThickness
        {
            get { return (int)GetValue(BorderThicknessProperty); }
            set
            {
                if (BorderThickness == value)
                    return;

                SetValue(BorderThicknessProperty, value);
                OnPropertyChanged(nameof(BorderThickness));
            }
        }
    }
}
