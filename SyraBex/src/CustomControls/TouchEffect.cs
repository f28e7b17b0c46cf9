/*
 * Shared side of a touch effect, found under the name "SyraBex.TouchEffect", through which
 * platform code raises TouchAction events for an element.
 */
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class TouchEffect : RoutingEffect
    {
        public event TouchActionEventHandler TouchAction;

        public TouchEffect() : base("SyraBex.TouchEffect")
        {
        }

        public bool Capture { set; get; }

        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            TouchAction?.Invoke(element, args);
        }
    }
}
