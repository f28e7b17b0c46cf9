/*
 * Touch event payload: a handler delegate plus read-only arguments holding a long Id, the touch
 * phase, a position and a contact flag, all set once in the constructor.
 */
using System;
using Point = Xamarin.Forms.Point;

namespace SyraBex.CustomControls
{
    public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args);

    public class TouchActionEventArgs : EventArgs
    {
        public long Id { get; }
        public TouchActionType Type { get; }
        public Point Location { get; }
        public bool IsInContact { get; }

        public TouchActionEventArgs(long id, TouchActionType type, Point location, bool isInContact)
        {
            Id = id;
            Type = type;
            Location = location;
            IsInContact = isInContact;
        }
    }
}
