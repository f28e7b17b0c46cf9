/*
 * Extends the chip with a bindable Active flag, defaulting to false. The change callback writes
 * the value back through the setter, and the setter's equality check stops there, so nothing in
 * this class changes the chip's look.
 */
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class ChipViewStatus : ChipView
    {
        /// <summary>
        /// Binds two-way by default, so a control that changes Active also updates its bound
        /// source.
        /// </summary>
        public static readonly BindableProperty ActiveProperty =
                                BindableProperty.Create(nameof(Active), typeof(bool), typeof(ChipViewStatus), false, BindingMode.TwoWay,
                                    null, (bindable, oldValue, newValue) =>
                                    {
                                        (bindable as ChipViewStatus).Active = (bool)newValue;
                                    }, null, null);

        public bool Active
        {
            get { return (bool)GetValue(ActiveProperty); }
            set
            {
                if (Active == value)
                    return;

                SetValue(ActiveProperty, value);
                OnPropertyChanged(nameof(Active));
            }
        }

    }
}
