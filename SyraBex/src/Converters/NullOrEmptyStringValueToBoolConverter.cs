using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    /// <summary>
    /// Converts a string to a boolean value indicating if it is null
    /// or an empty string.
    /// </summary>
    public class NullOrEmptyStringValueToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // A value whose ToString returns null is treated the same as an empty string.
            var valueString = value != null ? value.ToString() : null;

            // True means empty, so a binding that should show on content needs the opposite value.
            return (valueString ?? "").IsNullOrEmpty();
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
