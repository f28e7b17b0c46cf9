/*
 * Draws one round day cell of a month grid and picks its colours from its date, its selection and
 * its settings. The constructor sizes the button for the platform and stores the day's state
 * through the property setters. It also hooks the base Clicked event, so a tap raises DayClicked
 * with this cell. The Day, Selected and HasEvent setters only store values and raise change
 * notifications. The colour and flag setters and SetEnabled also call ModifyButtonAppearance, so
 * callers that change the selection must call ModifyButtonAppearance themselves. Today's date is
 * read from the clock on every repaint.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class CalendarDay : CircularButtonControl
    {
        //General data
        private double m_yPosHasEvent;
        private double m_xPosHasEvent;

        private double m_ButtonSize = 0;
        private double m_HasEventSize = 0;

        //Colors
        private readonly Color m_DefaultColor = Color.Red;
        /// <summary>
        /// Used only for the text colour in the normal state: true gives dark text and false gives
        /// silver, unless MakeOldDaysGrayed decides instead. SetEnabled changes it.
        /// ModifyButtonAppearance forces it to false for future days when OnlyPreviousDays is set,
        /// and nothing there sets it back to true.
        /// </summary>
        private bool m_CalendarDayEnabled = true;

        /// <summary>
        /// Adding the same delegate twice keeps one subscription, because add checks the invocation
        /// list first. Separate lambda instances are still each added. Removing a handler that was
        /// never added has no effect.
        /// </summary>
        public event EventHandler<DayClickedEventArgs> DayClicked
        {
            add
            {
                if (m_DayClicked == null || !(m_DayClicked.GetInvocationList()).Contains(value))
                    m_DayClicked += value;
            }
            remove
            {
                m_DayClicked -= value;
            }
        }

        private EventHandler<DayClickedEventArgs> m_DayClicked;

        public DateTime Day
        {
            get => m_Day;
            set
            {
                if (DateTime.Equals(m_Day, value))
                    return;
                m_Day = value;
                // DayNumber is announced too because it is derived from Day. The shown number only
                // changes when ModifyButtonAppearance runs, since that method rewrites Text from
                // DayNumber.
                OnPropertyChanged(nameof(DayNumber));
                OnPropertyChanged(nameof(Day));
            }
        }

        private DateTime m_Day;

        public bool Selected
        {
            get => m_Selected;
            // Only stores the selection. Colours change when ModifyButtonAppearance is called,
            // which CalendarMonth does after each selection change.
            set
            {
                if (m_Selected == value)
                    return;
                m_Selected = value;
                OnPropertyChanged(nameof(Selected));
            }
        }

        private bool m_Selected;

        public bool HasEvent
        {
            get => m_HasEvent;
            // Only stored and announced. ModifyButtonAppearance does not read this flag.
            set
            {
                if (m_HasEvent == value)
                    return;
                m_HasEvent = value;
                OnPropertyChanged(nameof(HasEvent));
            }
        }

        private bool m_HasEvent;

        public Color SelectedColor
        {
            get => m_SelectedColor;

            // This setter and the flag setters below repaint the cell through
            // ModifyButtonAppearance whenever the value actually changes.
            internal set
            {
                if (m_SelectedColor != value)
                {
                    m_SelectedColor = value;
                    OnPropertyChanged(nameof(SelectedColor));
                    ModifyButtonAppearance();
                }
            }
        }

        private Color m_SelectedColor;

        public Color SelectedTextColor
        {
            get => m_SelectedTextColor;
            internal set
            {
                if (m_SelectedTextColor != value)
                {
                    m_SelectedTextColor = value;
                    OnPropertyChanged(nameof(SelectedTextColor));
                    ModifyButtonAppearance();
                }
            }
        }

        private Color m_SelectedTextColor;

        public bool MakeOldDaysGrayed
        {
            get => m_MakeOldDaysGrayed;
            internal set
            {
                if (m_MakeOldDaysGrayed != value)
                {
                    m_MakeOldDaysGrayed = value;
                    OnPropertyChanged(nameof(MakeOldDaysGrayed));
                    ModifyButtonAppearance();
                }
            }
        }

        private bool m_MakeOldDaysGrayed;

        public bool OnlyPreviousDays
        {
            get => m_OnlyPreviousDays;
            internal set
            {
                if (m_OnlyPreviousDays != value)
                {
                    m_OnlyPreviousDays = value;
                    OnPropertyChanged(nameof(OnlyPreviousDays));
                    ModifyButtonAppearance();
                }
            }
        }

        private bool m_OnlyPreviousDays;

        public bool HighlightCurrentDay
        {
            get => m_HighlightCurrentDay; internal set
            {
                if (m_HighlightCurrentDay != value)
                {
                    m_HighlightCurrentDay = value;
                    OnPropertyChanged(nameof(HighlightCurrentDay));
                    ModifyButtonAppearance();
                }
            }
        }

        private bool m_HighlightCurrentDay;

        public int DayNumber => Day.Day;

        public CalendarDay(DateTime day, bool selected, bool hasEvent, Color selectedColor, Color selectedTextColor, bool makeOldDaysGrayed, bool highLightCurrentDay = true, bool onlyPreviousDays = false)
        {
            m_ButtonSize = GetButtonSize();
            m_HasEventSize = GetLabelSize();

            m_yPosHasEvent = m_ButtonSize / 3;
            m_yPosHasEvent *= 2;
            m_yPosHasEvent += 2;

            m_xPosHasEvent = m_ButtonSize / 2;
            m_xPosHasEvent -= m_HasEventSize / 2;

            // Values go through the setters in this order, so every flag setter that changes a
            // value repaints with Day, Selected and HasEvent already in place. GenerateObject then
            // fixes the size, text and font and wires the click.
            Day = day;
            Selected = selected;
            HasEvent = hasEvent;
            SelectedColor = selectedColor;
            SelectedTextColor = selectedTextColor;
            MakeOldDaysGrayed = makeOldDaysGrayed;
            HighlightCurrentDay = highLightCurrentDay;
            OnlyPreviousDays = onlyPreviousDays;
            GenerateObject(day.Day);
        }

        /// <summary>
        /// Only affects the text colour in the normal state. Taps still raise DayClicked, and
        /// CalendarMonth filters future days itself.
        /// </summary>
        public void SetEnabled(bool state)
        {
            m_CalendarDayEnabled = state;
            ModifyButtonAppearance();
        }

        private Color GetHasEventColor()
        {
            bool isCurrentDay = Day.Date == DateTime.Now.Date;

            Color auxColor = Color.Transparent;

            if (HasEvent)
                auxColor = isCurrentDay ? Color.White : m_DefaultColor;

            return new Color(auxColor.R, auxColor.G, auxColor.B, auxColor.A);
        }

        private void GenerateObject(int dia)
        {
            HeightRequest = m_ButtonSize;
            WidthRequest = m_ButtonSize;
            Text = dia.ToString();
            // Device.OnPlatform takes the iOS, Android and WinPhone values in that order (15, 35,
            // 10). CalendarMonth overrides this with 14 after construction.
            FontSize = Device.OnPlatform(15, 35, 10);

            // Each call adds another handler, so this runs once per cell, from the constructor.
            // The handler forwards the base Clicked event as DayClicked carrying this cell.
            this.Clicked += (sender, args) =>
            {
                m_DayClicked?.Invoke(this, new DayClickedEventArgs(this));
            };

            this.VerticalOptions = LayoutOptions.Center;
            this.HorizontalOptions = LayoutOptions.Center;
        }

        public double GetLabelSize()
        {
            return 4.0;
        }

        /// <summary>
        /// Android and iOS cells are 32 units across and UWP cells 50. Any other RuntimePlatform
        /// throws, so a CalendarDay cannot be constructed there.
        /// </summary>
        private double GetButtonSize()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                case Device.iOS:
                    return 32;

                case Device.UWP:
                    return 50;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Rewrites Text and the three colours from the current state. Today's date wins first,
        /// then selection, then the normal look. Example: with HighlightCurrentDay true, today's
        /// cell is red with white text even when not selected. With it false, today falls back to
        /// the selected or normal look like any other day.
        /// </summary>
        public void ModifyButtonAppearance()
        {
            Text = DayNumber.ToString();

            Action _dayNormal = () =>
            {
                // Only used when MakeOldDaysGrayed is set: days before today get silver text, and
                // today and later days get dark text.
                var oldColor = Day.Date < DateTime.Now.Date ? Color.Silver : Color.FromHex("#1C1C1C");
                if (m_OnlyPreviousDays)
                {
                    // Example: tomorrow's cell with OnlyPreviousDays true and MakeOldDaysGrayed
                    // false is marked disabled here and gets silver text on the next line. It
                    // stays disabled until SetEnabled runs again.
                    if (Day.Date > DateTime.Now.Date)
                        m_CalendarDayEnabled = false;
                }

                var color = MakeOldDaysGrayed ? oldColor : m_CalendarDayEnabled ? Color.FromHex("#1C1C1C") : Color.Silver;

                BackgroundColor = Color.White;
                BorderColor = Color.White;
                TextColor = color;
            };

            Action _daySelected = () =>
            {
                BackgroundColor = SelectedColor;
                BorderColor = SelectedColor;
                TextColor = SelectedTextColor;
            };

            Action _setCurrentDay = () =>
            {
                if (HighlightCurrentDay)
                {
                    BackgroundColor = m_DefaultColor;
                    BorderColor = m_DefaultColor;
                    TextColor = Color.White;
                }
                else if (Selected)
                    _daySelected();
                else
                    _dayNormal();
            };

            // The date is compared without time, so the whole of today counts.
            if (Day.Date == DateTime.Now.Date)
                _setCurrentDay();
            else if (Selected)
                _daySelected();
            else
                _dayNormal();
        }
    }
}
