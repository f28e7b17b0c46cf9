/*
 * Formats a phone number for display by choosing a mask from the digit count and inserting the
 * mask's separators. Convert cleans the value with the ClearNumber extension and picks one of four
 * masks for 8, 9, 10 or 11 digits. SetPositions records the mask's non-'X' positions in
 * _positions, and each missing separator is then inserted in turn. Any other length leaves the
 * mask empty, so SetPositions sets _positions to null and Convert returns an empty string.
 * ConvertBack applies ClearNumber to the displayed text.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class TextToPhoneNumberLabelMaskConverter : IValueConverter
    {
        /// <summary>
        /// Holds the separator positions of the mask chosen by the last Convert call; it is rebuilt
        /// on every call.
        /// </summary>
        IDictionary<int, char> _positions;
        public TextToPhoneNumberLabelMaskConverter()
        {

        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var text = ((string)value).ClearNumber();
            string MaskBase = "";

            switch (text.Length)
            {
                case 8:
                    MaskBase = "XXXX-XXXX";
                    break;
                case 9:
                    MaskBase = "XXXXX-XXXX";
                    break;
                case 10:
                    MaskBase = "(XX) XXXX-XXXX";
                    break;
                case 11:
                    MaskBase = "(XX) XXXXX-XXXX";
                    break;
            }

            SetPositions(MaskBase);
            if (string.IsNullOrWhiteSpace(text) || _positions is null)
            {
                return "";
            }

            if (text.Length > MaskBase.Length)
            {
                text = text.Remove(text.Length - 1);
                return text;
            }

            // Example with "11987654321": positions 0 '(', 3 ')', 4 ' ' and 10 '-' produce, step
            // by step, "(11987654321", "(11)987654321", "(11) 987654321" and finally "(11)
            // 98765-4321".
            foreach (var position in _positions)
            {
                if (text.Length >= (position.Key + 1))
                {
                    var value_position = position.Value.ToString();
                    if (text.Substring(position.Key, 1) != value_position)
                    {
                        text = text.Insert(position.Key, value_position);
                    }
                }
            }
            return text;
        }

        internal void SetPositions(string mask)
        {
            if (string.IsNullOrEmpty(mask))
            {
                _positions = null;
                return;
            }

            var positions = new Dictionary<int, char>();
            for (int i = 0; i < mask.Length; i++)
            {
                if (mask[i] != 'X')
                {
                    positions.Add(i, mask[i]);
                }
            }
            _positions = positions;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((string)value).ClearNumber();
        }
    }
}
