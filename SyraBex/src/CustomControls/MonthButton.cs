/*
 * Button carrying a Selected flag and a Month number as two-way bindable properties; the class
 * only stores them and changes nothing about how the button draws.
 */
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class MonthButton: Button
    {

        /// <summary>
        /// Defaults to false; the change callback writes back through the setter, whose equality
        /// check stops any recursion.
        /// </summary>
        public static readonly BindableProperty SelectedProperty =
       BindableProperty.Create(
           "Selected",
           typeof(bool),
           typeof(MonthButton),
           false,
           BindingMode.TwoWay,
           propertyChanged: (bindable, oldValue, newValue) => (bindable as MonthButton).Selected = (bool)newValue);

        public bool Selected
        {
            get { return (bool)GetValue(SelectedProperty); }
            set
            {
                if (Selected == value) return;

                SetValue(SelectedProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Defaults to 0, and any integer is accepted without a range check.
        /// </summary>
        public static readonly BindableProperty MonthProperty =
       BindableProperty.Create(
           "Month",
           typeof(int),
           typeof(MonthButton),
           0,
           BindingMode.TwoWay,
           propertyChanged: (bindable, oldValue, newValue) => (bindable as MonthButton).Month = (int)newValue);

        public int Month
        {
            get { return (int)GetValue(MonthProperty); }
            set
            {
                if (Month == value) return;

                SetValue(MonthProperty, value);
                OnPropertyChanged();
            }
        }
    }
}
