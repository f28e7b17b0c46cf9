/*
 * Holds a width and a height that notify on change through the OnPropertyChanged inherited from
 * BaseDomain. Each setter returns early when the new value equals the stored one.
 */
using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    public class DisplayDimensions : BaseDomain
    {
        double width = 0;
        public double Width
        {
            get => width;
            set
            {
                if (width == value)
                    return;

                width = value;
                OnPropertyChanged("Width");
            }
        }

        double height = 0;
        public double Height
        {
            get => height;
            set
            {
                if (height == value)
                    return;

                height = value;
                OnPropertyChanged(nameof(Height));
            }
        }

        /// <summary>
        /// Assigns through the setters. A zero argument equals the field's default of 0 and sends
        /// no notification, while any other value does.
        /// </summary>
        public DisplayDimensions(double width, double height)
        {
            Width = width;
            Height = height;
        }
    }
}
