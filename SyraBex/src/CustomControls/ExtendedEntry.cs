/*
 * Concrete BaseExtendedEntry that only sets Material visuals and a white background.
 */
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class ExtendedEntry : BaseExtendedEntry
    {
        public ExtendedEntry() : base()
        {
            Visual = VisualMarker.Material;
            BackgroundColor = Color.White;
        }
    }
}
