// Stand-in for Xamarin.Forms.PinchZoomImage (not served here): PinchZoom, a ContentView whose content
// a pinch scales (never below its own size).
namespace Xamarin.Forms.PinchZoomImage
{
    public class PinchZoom : ContentView
    {
        public PinchZoom()
        {
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += Pinch_PinchUpdated;
            GestureRecognizers.Add(pinch);
        }

        private void Pinch_PinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            // Scale is how much the pinch grew since its last update.
            if (Content != null && e.Status == GestureStatus.Running)
                Content.Scale = System.Math.Max(1, Content.Scale * e.Scale);
        }
    }
}
