/*
 * Strips every character outside 0-9, so "123.456-78" becomes "12345678"; a null text throws
 * ArgumentNullException.
 */
using System;
using System.Text.RegularExpressions;

namespace SyraBex.Core.Domain.Util
{
    public static partial class Util
    {
        public static string RemoveNaoNumericos(string text)
        {
            Regex regex = new Regex("[^0-9]");
            return regex.Replace(text, String.Empty);
        }
    }
}
