/*
 * Maps a PayPalErrorType to a flag: BrowserClosed gives true, while EmailConfirmed, any other
 * value, or a value that cannot be cast gives false.
 */
using System;
using System.Globalization;
using SyraBex.Models;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class PayPalErrorToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var tipo = (PayPalErrorType)value;

                switch (tipo)
                {
                    case PayPalErrorType.EmailConfirmed:
                        return false;
                    case PayPalErrorType.BrowserClosed:
                        return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True becomes EmailUnconfirmed and false becomes INTERNAL, and neither of these has
            // its own case in Convert.
            return (bool)value ? PayPalErrorType.EmailUnconfirmed : PayPalErrorType.INTERNAL;
        }
    }
}
