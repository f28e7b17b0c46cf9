/*
 * Returns true when the bound value is null, is not an enumerable, or has no items, so a view can
 * show its empty state. Converting back is not supported.
 */
using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class CollectionIsNullOrEmptyToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the first MoveNext is tried, so a long list is never walked.
            return !(value is IEnumerable items) || !items.GetEnumerator().MoveNext();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
