/*
 * Holds the 42 day cells, six Sunday-first weeks, shown for the month of a current date, and keeps
 * them in step with selection and event days. InitializeListData computes the dates into
 * m_MonthDays. It then creates the cells on first use or rewrites the existing ones in place, so
 * the collection is built once and reused when the month changes. A tap on a cell goes through
 * RegisterClick to SetCurrentDate, which raises SelectedDateChanged, reloads the grid if the month
 * or year differs, and moves the selection. AddEvent and RemoveEvent edit DaysWithEvents and
 * repaint the matching cell.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class CalendarMonth : ObservableCollection<CalendarDay>
    {
        //General data
        private DateTime m_CurrentDate;

        /// <summary>
        /// Set only at the end of the constructor, after all settings are assigned.
        /// InitializeListData returns at once while it is false.
        /// </summary>
        private bool m_Initialize;

        /// <summary>
        /// Compared by reference, so assigning the same list instance raises nothing, and replacing
        /// the list repaints no cell. It must not be null once the grid is built, since
        /// GetEventForDay, AddEvent and RemoveEvent query it with LINQ.
        /// </summary>
        public List<DateTime> DaysWithEvents
        {
            get => m_DaysWithEvents; set
            {
                if (object.Equals(DaysWithEvents, value))
                    return;
                m_DaysWithEvents = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaysWithEvents)));
            }
        }

        private List<DateTime> m_DaysWithEvents;
        private Color m_SelectedColor;
        private Color m_SelectedTextColor;

        /// <summary>
        /// Changing this, MakeOldDaysGrayed, SelectedColor or SelectedTextColor does not reach
        /// existing cells. They are read only when InitializeListData first creates the cells.
        /// </summary>
        public bool HightlightCurrentDay
        {
            get => m_HightlightCurrentDay; internal set
            {
                if (m_HightlightCurrentDay != value)
                {
                    m_HightlightCurrentDay = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(HightlightCurrentDay)));
                }
            }
        }

        private bool m_HightlightCurrentDay;

        public bool MakeOldDaysGrayed
        {
            get => m_MakeOldDaysGrayed;
            internal set
            {
                if (m_MakeOldDaysGrayed != value)
                {
                    m_MakeOldDaysGrayed = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(MakeOldDaysGrayed)));
                }
            }
        }

        private bool m_MakeOldDaysGrayed;

        public Color SelectedColor
        {
            get => m_SelectedColor;
            internal set
            {
                if (m_SelectedColor == value)
                    return;
                m_SelectedColor = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SelectedColor)));
            }
        }

        public Color SelectedTextColor
        {
            get => m_SelectedTextColor;
            internal set
            {
                if (m_SelectedTextColor == value)
                    return;
                m_SelectedTextColor = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SelectedTextColor)));
            }
        }

        /// <summary>
        /// Read live in two places. The click handler uses it to ignore taps on days after today.
        /// Each InitializeListData run stores it as the flag for leading and in-month dates.
        /// </summary>
        public bool OnlyPreviousDays
        {
            get => m_OnlyPreviousDays;
            internal set
            {
                if (m_OnlyPreviousDays != value)
                {
                    m_OnlyPreviousDays = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(OnlyPreviousDays)));
                }
            }
        }

        private bool m_OnlyPreviousDays;

        public event SelectedDateChangedEventHandler SelectedDateChanged;
        /// <summary>
        /// Maps each grid date to the flag later passed to SetEnabled. Entries are added in display
        /// order and read back by enumeration, and when cells are reused the nth entry goes to the
        /// nth cell.
        /// </summary>
        private Dictionary<DateTime, bool> m_MonthDays = new Dictionary<DateTime, bool>();

        public CalendarMonth(DateTime currentDate, List<DateTime> daysWithEvents, Color selectedColor,
            Color selectedTextColor, bool hightlightCurrentDay, bool makeOldDaysGrayed, bool OnlyPreviousDays)
        {
            this.m_CurrentDate = currentDate;
            this.DaysWithEvents = daysWithEvents;
            this.SelectedColor = selectedColor;
            this.SelectedTextColor = selectedTextColor;
            this.HightlightCurrentDay = hightlightCurrentDay;
            this.MakeOldDaysGrayed = makeOldDaysGrayed;
            this.OnlyPreviousDays = OnlyPreviousDays;

            m_Initialize = true;
            InitializeListData();
        }

        /// <summary>
        /// When OnlyPreviousDays is set, tapping a day after today does nothing. Otherwise the
        /// previously selected cell is cleared, the tapped one is selected and repainted, and
        /// SetCurrentDate records the date. For a leading or trailing day of another month,
        /// SetCurrentDate rebuilds the grid for that month and selects the cell that now holds the
        /// date.
        /// </summary>
        private void RegisterClick(CalendarDay calendarDay)
        {
            calendarDay.DayClicked += (sender, args) =>
            {
                if (OnlyPreviousDays)
                    if (calendarDay.Day > DateTime.Today)
                        return;

                CalendarDay oldDay =
                    this.FirstOrDefault<CalendarDay>((CalendarDay cd) => cd.Selected == true);
                oldDay.Selected = false;
                oldDay.ModifyButtonAppearance();

                //Set the new button        
                args.CalendarDay.Selected = true;
                args.CalendarDay.ModifyButtonAppearance();

                //Set the current date
                SetCurrentDate(args.CalendarDay.Day);
            };
        }

        public void InitializeListData()
        {
            if (!m_Initialize)
                return;
            int daysInMonth = DateTime.DaysInMonth(m_CurrentDate.Year, m_CurrentDate.Month);
            DateTime startDayOfMonth = new DateTime(m_CurrentDate.Year, m_CurrentDate.Month, 1);
            //First day
            int numberOfDaysBeforeCurrentDay = 0;
            // The number of leading cells equals the first day's position in a Sunday-first week.
            // Example: a month starting on Wednesday gets 3 days from the previous month.
            switch (startDayOfMonth.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    numberOfDaysBeforeCurrentDay = 0;
                    break;

                case DayOfWeek.Monday:
                    numberOfDaysBeforeCurrentDay = 1;
                    break;

                case DayOfWeek.Tuesday:
                    numberOfDaysBeforeCurrentDay = 2;
                    break;

                case DayOfWeek.Wednesday:
                    numberOfDaysBeforeCurrentDay = 3;
                    break;

                case DayOfWeek.Thursday:
                    numberOfDaysBeforeCurrentDay = 4;
                    break;

                case DayOfWeek.Friday:
                    numberOfDaysBeforeCurrentDay = 5;
                    break;

                case DayOfWeek.Saturday:
                    numberOfDaysBeforeCurrentDay = 6;
                    break;
            }

            //Last day
            int totalCalendarDay = 42;
            // Trailing cells fill the rest of the 6 by 7 grid. Example: a 31-day month starting on
            // Saturday needs 42 - 31 - 6 = 5 days of the next month, and a 28-day February
            // starting on Sunday needs 14.
            int numberOfDaysNextCurrentDay = totalCalendarDay - daysInMonth - numberOfDaysBeforeCurrentDay;

            //Fill Data
            m_MonthDays.Clear();

            //Fill before current day
            for (; numberOfDaysBeforeCurrentDay > 0; numberOfDaysBeforeCurrentDay--)
            {
                // The counter runs down, so dates go in oldest first. Example: with 3 leading days
                // they are the 1st minus 3, minus 2, then minus 1.
                DateTime calendarDay = startDayOfMonth.AddDays(numberOfDaysBeforeCurrentDay * (-1));
                // Leading and in-month dates store OnlyPreviousDays as their flag, while trailing
                // dates always store false.
                if (OnlyPreviousDays)
                    m_MonthDays.Add(calendarDay, true);
                else
                    m_MonthDays.Add(calendarDay, false);
            }

            //Fill current month
            for (int i = 0; i < daysInMonth; i++)
            {
                DateTime calendarDay = startDayOfMonth.AddDays(i);
                if (OnlyPreviousDays)
                    m_MonthDays.Add(calendarDay, true);
                else
                    m_MonthDays.Add(calendarDay, false);
            }

            //Fill next month days
            for (int i = 0; i < numberOfDaysNextCurrentDay; i++)
            {
                int plusDays = i + daysInMonth;
                DateTime calendarDay = startDayOfMonth.AddDays(plusDays);
                m_MonthDays.Add(calendarDay, false);
            }

            //Check if the CalendarDay list hasn't been created yet
            if (this.Count == 0)
            {
                // First run: one new cell per date, selected when it matches the current date.
                // Each cell gets font size 14, is subscribed through RegisterClick, and is
                // repainted by SetEnabled before being added.
                foreach (KeyValuePair<DateTime, bool> day in m_MonthDays)
                {
                    bool isCurrentDate = day.Key.Date.Equals(m_CurrentDate.Date);
                    bool hasEvent = GetEventForDay(day.Key);
                    CalendarDay calendarDay = new CalendarDay(day.Key, isCurrentDate, hasEvent, SelectedColor,
                        SelectedTextColor, HightlightCurrentDay, true);
                    calendarDay.FontSize = 14;
                    RegisterClick(calendarDay);

                    calendarDay.SetEnabled(day.Value);

                    Add(calendarDay);
                }
            }
            else
            {
                // Later runs reuse the existing 42 cells by position, so the collection never
                // changes size. Setting Day, Selected and HasEvent does not repaint, so SetEnabled
                // is called last on each cell to refresh its text and colours.
                int index = 0;
                foreach (KeyValuePair<DateTime, bool> day in m_MonthDays)
                {
                    bool isCurrentDate = day.Key.Date.Equals(m_CurrentDate.Date);
                    bool hasEvent = GetEventForDay(day.Key);
                    CalendarDay calendarDay = this[index];
                    calendarDay.Day = day.Key;
                    calendarDay.Selected = isCurrentDate;
                    calendarDay.HasEvent = hasEvent;
                    calendarDay.SetEnabled(day.Value);
                    index++;
                }
            }
        }

        /// <summary>
        /// A null date is ignored. The month test compares month and year, so the same month of
        /// another year also rebuilds the grid. SelectedDateChanged fires before the rebuild and
        /// the selection change.
        /// </summary>
        public void SetCurrentDate(DateTime? currentDate)
        {
            if (!currentDate.HasValue)
                return;

            //Check if the month changed
            bool initializeMonth = currentDate.Value.Date.Month != m_CurrentDate.Date.Month
                || currentDate.Value.Date.Year != m_CurrentDate.Date.Year;

            //Setting the new currentDate
            m_CurrentDate = currentDate.Value;
            SelectedDateChanged?.Invoke(this, m_CurrentDate);

            //If the month changed we should recreate the Month calendar
            if (initializeMonth)
                this.InitializeListData();

            //Get the selected object in the new month list
            var newShownDay = this.FirstOrDefault<CalendarDay>((CalendarDay day) => day.Day.Date == this.m_CurrentDate.Date);
            // After a rebuild, the cell for the new date is already marked selected and is also
            // the one found here, so it is cleared and set again. Without a rebuild, the old
            // selection is cleared and the new cell is selected. If no cell holds the date, the
            // selection stays as it was.
            var currentSelectedDay = this.FirstOrDefault<CalendarDay>((CalendarDay day) => day.Selected == true);

            if (newShownDay != null)
            {
                //Deselecting last Calendar Day
                if (currentSelectedDay != null)
                {
                    currentSelectedDay.Selected = false;
                    currentSelectedDay.ModifyButtonAppearance();
                }

                newShownDay.Selected = true;
                newShownDay.ModifyButtonAppearance();
            }
        }

        /// <summary>
        /// Matches on the calendar date only, ignoring the time of day.
        /// </summary>
        private bool GetEventForDay(DateTime date)
        {
            return DaysWithEvents.Any(d => d.Date == date.Date);
        }

        /// <summary>
        /// Adds the date only when no entry has the same year, month and day, so repeated calls
        /// keep one entry with the time part of the first one added. The matching cell, if shown,
        /// is repainted.
        /// </summary>
        public void AddEvent(DateTime dayEvent)
        {
            int totalEvents = DaysWithEvents.Count(d => d.Year == dayEvent.Year && d.Month == dayEvent.Month && d.Day == dayEvent.Day);
            if (totalEvents <= 0)
            {
                DaysWithEvents.Add(dayEvent);
                GetAndChangeCalendarDay(dayEvent);
            }
        }

        /// <summary>
        /// When an entry falls on the same calendar day, the first such entry is removed. The
        /// cell's marker is then recomputed from the remaining list, so a second entry for that day
        /// keeps HasEvent true.
        /// </summary>
        public void RemoveEvent(DateTime dayEvent)
        {
            DateTime? eventFound = DaysWithEvents.FirstOrDefault(d => d.Year == dayEvent.Year && d.Month == dayEvent.Month && d.Day == dayEvent.Day);
            if (eventFound.HasValue)
            {
                DaysWithEvents.Remove(eventFound.Value);
                GetAndChangeCalendarDay(eventFound.Value);
            }
        }

        private void GetAndChangeCalendarDay(DateTime date)
        {
            // Compares the calendar day only and refreshes HasEvent from DaysWithEvents.
            CalendarDay calendarDay = this.FirstOrDefault(cd => cd.Day.Date == date.Date);
            if (calendarDay != null)
            {
                calendarDay.HasEvent = GetEventForDay(date);
                // Setting HasEvent does not repaint, so the refresh is explicit.
                calendarDay.ModifyButtonAppearance();
            }
        }
    }
}
