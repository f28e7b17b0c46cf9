// Stand-in for Rg.Plugins.Popup (not served here): the popup page, its animation settings and options.
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    /// <summary>
    /// A page shown above the navigation stack through PopupNavigation; a back press closes it unless
    /// the page handles it.
    /// </summary>
    public class PopupPage : ContentPage
    {
        // false lets the hardware back button close the popup.
        protected override bool OnBackButtonPressed() => false;

        /// <summary>Set by the views; the text screen has no background to tap.</summary>
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;

        public IPopupAnimation Animation { get; set; }
    }
}

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center,
        Bottom
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public interface IPopupAnimation
    {
    }

    /// <summary>
    /// Scale-and-move animation settings; there is no screen to animate here, so they are only kept.
    /// </summary>
    public class ScaleAnimation : IPopupAnimation
    {
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public Enums.MoveAnimationOptions PositionIn { get; set; }
        public Enums.MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; }
        public double ScaleOut { get; set; }
        public bool HasBackgroundAnimation { get; set; }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    internal static class PopupExtensionsMarker
    {
    }
}
