/*
 * Carries the tapped CalendarDay to DayClicked handlers, which use it to select that cell.
 */
using System;
namespace SyraBex.CustomControls
{
    public class DayClickedEventArgs : EventArgs
    {
        public CalendarDay CalendarDay { get; private set; }

        public DayClickedEventArgs(CalendarDay calendarCalendarDay)
        {
            CalendarDay = calendarCalendarDay;
        }
    }
}
