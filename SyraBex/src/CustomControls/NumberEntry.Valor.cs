using System.Globalization;

namespace SyraBex.CustomControls
{
    public partial class NumberEntry
    {
        /// <summary>
        /// Shows a Value that came from outside (a binding or code) as text; the mask then formats
        /// it. Text that already reads as this value is left alone, so typing is not disturbed.
        /// </summary>
        internal void SetValue(double value)
        {
            if (!string.IsNullOrEmpty(Text) && Text.ToDouble(DecimalPlaces) == value)
            {
                return;
            }

            Text = value == 0 && ClearWhenZeroValue
                ? string.Empty
                : value.ToString("F" + DecimalPlaces, CultureInfo.InvariantCulture);
        }
    }
}
