/*
 * Event data holding a single read-only tab position, set at construction.
 */
using System;

namespace SyraBex.CustomControls
{
    public class TabPositionChangedEventArgs : EventArgs
    {
        public int Position { get; }

        public TabPositionChangedEventArgs(int position)
        {
            Position = position;
        }
    }
}
