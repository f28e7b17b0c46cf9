/*
 * Reformats an ExtendedEntry's text as a CPF or CNPJ number on every text change.
 * OnEntryTextChanged picks the mask from the current length: up to 14 characters uses the CPF
 * mask, and anything longer uses the CNPJ mask. It drops one character when the text is longer
 * than that mask; otherwise it hands the text to FormatCPF or FormatCNPJ. Both formatters call
 * SetPositions first, which stores the mask's separator positions in the shared _positions field,
 * and then insert each missing separator. Writing entry.Text raises TextChanged again, so the
 * handler reruns until the text stops changing.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyraBex.Behaviors
{
    public class CPFCNPJMaskedBehavior : Behavior<CustomControls.ExtendedEntry>
    {
        private string CPFMask = "XXX.XXX.XXX-XX";
        private string CNPJMask = "XX.XXX.XXX/XXXX-XX";

        /// <summary>
        /// Maps each separator index to its separator character for the mask last passed to
        /// SetPositions. It is overwritten on every format call.
        /// </summary>
        IDictionary<int, char> _positions;

        protected override void OnAttachedTo(CustomControls.ExtendedEntry entry)
        {
            entry.TextChanged += OnEntryTextChanged;

            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(CustomControls.ExtendedEntry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;

            base.OnDetachingFrom(entry);
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            // Any exception during formatting clears the entry instead of propagating.
            try
            {
                var entry = sender as CustomControls.ExtendedEntry;

                string text = entry.Text;

                if (string.IsNullOrWhiteSpace(text) || entry is null)
                {
                    return;
                }

                // The length includes separators already present, so a full CPF such as
                // "123.456.789-01" is 14 characters and stays CPF. A 15th character switches to
                // the CNPJ mask, which is 18 characters long.
                if (text.Length > 14)
                {
                    if (text.Length > CNPJMask.Length)
                    {
                        // Dropping the last character raises TextChanged again, and that rerun
                        // formats the shortened text.
                        entry.Text = text.Remove(text.Length - 1);
                        return;
                    }

                    text = FormatCNPJ(text);
                }
                else
                {
                    if (text.Length > CPFMask.Length)
                    {
                        entry.Text = text.Remove(text.Length - 1);
                        return;
                    }

                    text = FormatCPF(text);
                }

                // Text is only written when formatting changed it; this comparison ends the chain
                // of re-raised TextChanged events.
                if (entry.Text != text)
                {
                    entry.Text = text;
                }
            }
            catch (Exception)
            {
                ((CustomControls.ExtendedEntry)sender).Text = string.Empty;
            }
        }

        private string FormatCPF(string text)
        {
            SetPositions(CPFMask);

            text = ClearNumber(text);
            // Example with digits "1234": the positions are 3 '.', 7 '.' and 11 '-'. Index 3 holds
            // '4', so '.' is inserted, giving "123.4". Indices 7 and 11 lie beyond the text and
            // are skipped.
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

        private string FormatCNPJ(string text)
        {
            SetPositions(CNPJMask);

            text = text.ClearNumber();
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

        public string ClearNumber(string value)
        {
            string toret = string.Empty;
            if (value != null)
            {
                foreach (var item in value.ToCharArray())
                {
                    int i = item;
                    // Codes 48 to 57 are '0' to '9', so only ASCII digits are kept; a null value
                    // gives an empty string.
                    if (i >= 48 && i <= 57)
                    {
                        toret += item.ToString();
                    }
                }
            }
            return toret;
        }

        private void SetPositions(string mask)
        {
            if (string.IsNullOrEmpty(mask))
            {
                _positions = null;
                return;
            }

            var positions = new Dictionary<int, char>();
            for (int i = 0; i < mask.Length; i++)
            {
                // Every non-'X' character is a separator, and each 'X' marks a digit slot.
                if (mask[i] != 'X')
                {
                    positions.Add(i, mask[i]);
                }
            }
            _positions = positions;
        }
    }
}
