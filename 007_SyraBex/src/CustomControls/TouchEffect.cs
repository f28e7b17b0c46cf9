using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// Read-only after construction, so handlers cannot change what other handlers receive.
    /// </summary>
    public class TouchActionEventArgs : System.EventArgs
    {
        public TouchActionEventArgs(long id, TouchActionType type, Point location, bool isInContact)
        {
            Id = id;
            Type = type;
            Location = location;
            IsInContact = isInContact;
        }

        public long Id { private set; get; }

        public TouchActionType Type { private set; get; }

        public Point Location { private set; get; }

        public bool IsInContact { private set; get; }
    }

    public class TouchEffect : RoutingEffect
    {
        public event TouchActionEventHandler TouchAction;

        /// <summary>
        /// Xamarin.Forms resolves the platform effect by this "group.effect" name, so it must match
        /// the platform registration.
        /// </summary>
        public TouchEffect() : base("SyraBex.TouchEffect")
        {
        }

        public bool Capture { set; get; }

        /// <summary>
        /// The element is passed as the sender to handlers.
        /// </summary>
        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            TouchAction?.Invoke(element, args);
        }
    }
}
