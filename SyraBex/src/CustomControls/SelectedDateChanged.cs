/*
 * Event delegate whose second argument is the newly selected date itself, not an EventArgs.
 */
using System;

namespace SyraBex.CustomControls
{
    public delegate void SelectedDateChangedEventHandler(object sender, DateTime e);
}
