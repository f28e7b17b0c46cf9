/*
 * Represents one month that can be toggled as selected, with its number and display text. Each
 * setter notifies through the OnPropertyChanged inherited from BaseDomain only when the value
 * actually changes.
 */
using System;
using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    public class MonthSelectable : BaseDomain
    {
        bool selected = false;
        public bool Selected
        {
            get => selected;
            set
            {
                if (selected == value)
                    return;

                selected = value;
                OnPropertyChanged("Selected");
            }
        }

        /// <summary>
        /// Starts at 0, and the setter enforces no range.
        /// </summary>
        int month = 0;
        public int Month
        {
            get => month;
            set
            {
                if (month == value)
                    return;

                month = value;
                OnPropertyChanged("Month");
            }
        }

        string text = null;
        public string Text
        {
            get => text;
            set
            {
                // Treats equal strings as unchanged, so assigning the same text again, or null
                // over null, sends no notification.
                if (text == value || string.Equals(text, value))
                    return;

                text = value;
                OnPropertyChanged("Text");
            }
        }
    }   
}
