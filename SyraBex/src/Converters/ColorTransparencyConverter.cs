/*
 * Builds a color string by putting a two-character hex alpha prefix in front of the bound color's
 * digits. The prefix is chosen from a fixed table by an integer percentage passed as the converter
 * parameter. The table is static, shared by all instances and only read. Any failure, such as a
 * null value, a parameter that is not a number, or a percentage outside the table, is logged and
 * yields "#FFFFFF", which is also what ConvertBack returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class ColorTransparencyConverter : IValueConverter
    {
        /// <summary>
        /// Keys run from 0 to 100 with one entry each, with key 100 giving "FF" and key 0 giving
        /// "00"; any other key makes the lookup throw, which Convert catches.
        /// </summary>
        private static Dictionary<int, string> TransparencyList = new Dictionary<int, string>
        {
            { 100, "FF" },
            { 99, "FC" },
            { 98, "FA" },
            { 97, "F7" },
            { 96, "F5" },
            { 95, "F2" },
            { 94, "F0" },
            { 93, "ED" },
            { 92, "EB" },
            { 91, "E8" },
            { 90, "E6" },
            { 89, "E3" },
            { 88, "E0" },
            { 87, "DE" },
            { 86, "DB" },
            { 85, "D9" },
            { 84, "D6" },
            { 83, "D4" },
            { 82, "D1" },
            { 81, "CF" },
            { 80, "CC" },
            { 79, "C9" },
            { 78, "C7" },
            { 77, "C4" },
            { 76, "C2" },
            { 75, "BF" },
            { 74, "BD" },
            { 73, "BA" },
            { 72, "B8" },
            { 71, "B5" },
            { 70, "B3" },
            { 69, "B0" },
            { 68, "AD" },
            { 67, "AB" },
            { 66, "A8" },
            { 65, "A6" },
            { 64, "A3" },
            { 63, "A1" },
            { 62, "9E" },
            { 61, "9C" },
            { 60, "99" },
            { 59, "96" },
            { 58, "94" },
            { 57, "91" },
            { 56, "8F" },
            { 55, "8C" },
            { 54, "8A" },
            { 53, "87" },
            { 52, "85" },
            { 51, "82" },
            { 50, "80" },
            { 49, "7D" },
            { 48, "7A" },
            { 47, "78" },
            { 46, "75" },
            { 45, "73" },
            { 44, "70" },
            { 43, "6E" },
            { 42, "6B" },
            { 41, "69" },
            { 40, "66" },
            { 39, "63" },
            { 38, "61" },
            { 37, "5E" },
            { 36, "5C" },
            { 35, "59" },
            { 34, "57" },
            { 33, "54" },
            { 32, "52" },
            { 31, "4F" },
            { 30, "4D" },
            { 29, "4A" },
            { 28, "47" },
            { 27, "45" },
            { 26, "42" },
            { 25, "40" },
            { 24, "3D" },
            { 23, "3B" },
            { 22, "38" },
            { 21, "36" },
            { 20, "33" },
            { 19, "30" },
            { 18, "2E" },
            { 17, "2B" },
            { 16, "29" },
            { 15, "26" },
            { 14, "24" },
            { 13, "21" },
            { 12, "1F" },
            { 11, "1C" },
            { 10, "1A" },
            { 9, "17" },
            { 8, "14" },
            { 7, "12" },
            { 6, "0F" },
            { 5, "0D" },
            { 4, "0A" },
            { 3, "08" },
            { 2, "05" },
            { 1, "03" },
            { 0, "00" },
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Only '#' characters are removed and the rest is used as is, so "#1A2B3C" leaves
                // "1A2B3C".
                var color = value.ToString().Replace("#", "");

                // Convert.ToInt32 accepts an int or a numeric string such as "50"; a null
                // parameter gives 0, which maps to "00".
                var transparency = System.Convert.ToInt32(parameter);

                var hex = TransparencyList[transparency];

                // Worked example: value "#1A2B3C" with parameter 50 looks up "80" and returns
                // "#801A2B3C".
                return $"#{hex}{color}";

            }
            catch (Exception ex)
            {
                SharedFunction.LoggingService.LogException(ex);
                return "#FFFFFF";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "#FFFFFF";
        }
    }
}
