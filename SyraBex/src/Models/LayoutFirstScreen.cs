/*
 * Holds the colours and the logo height for a screen, with defaults for when nothing overrides
 * them.
 */
namespace SyraBex.Models
{
    public class LayoutFirstScreen
    {
        public string IconColor { get; set; } = "#FFFFFF";
        /// <summary>
        /// Eight hex digits put the alpha first, so this default is a mostly transparent white.
        /// </summary>
        public string EntryBackground { get; set; } = "#26FFFFFF";
        public string EntryBorder { get; set; } = "#26FFFFFF";
        public string EntryText { get; set; } = "#FFFFFF";
        public string EntryPlaceholder { get; set; } = "#80FFFFFF";
        public string Label { get; set; } = "#FFFFFF";
        public string ButtonBackground { get; set; } = "#FFFFFF";
        public string ButtonText { get; set; } = "#6E6E6E";
        /// <summary>
        /// Defaults to 90 when the caller sets no other height.
        /// </summary>
        public double LogoHeightRequest { get; set; } = 90;
    }
}
