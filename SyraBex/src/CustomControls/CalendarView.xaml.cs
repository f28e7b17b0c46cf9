/*
 * Builds a month calendar control: a white header row with previous and next buttons, a month-year
 * label and a day-and-weekday label, placed above a seven-column grid. In that grid, row 1 holds
 * Sunday-to-Saturday headers and rows 2 to 7 hold 42 day views supplied by a CalendarMonth
 * adapter. Each bindable property stores its value, and its change callback pushes the value to
 * the adapter and to every CalendarDay the adapter enumerates, so views that already exist follow
 * later changes. The selected date travels two ways. Navigation buttons assign SelectedDate, whose
 * callback moves the adapter. A selection reported through the adapter's SelectedDateChanged event
 * sets SelectedDate and DaySelected, refreshes the header labels and runs DaySelectedCommand.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Windows.Input;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// Inherits StackLayout and stacks two children vertically: the header row first, then the
    /// calendar grid.
    /// </summary>
    public class CalendarView : StackLayout
    {
        /// <summary>
        /// Source of the 42 day views placed in the grid, indexed 0 to 41 row by row; it also
        /// enumerates as CalendarDay items and receives the event list and display flags.
        /// </summary>
        CalendarMonth m_Adapter;

        /// <summary>
        /// Shows the selected day number above its full weekday name, as set by ChangeDisplays.
        /// </summary>
        Label m_WeekDay;
        Label m_YearMonth;

        /// <summary>
        /// Header navigation buttons; each click moves SelectedDate by one month.
        /// </summary>
        CircularButtonControl m_Previous;
        CircularButtonControl m_Next;
        /// <summary>
        /// Has eight auto-height rows and seven equal columns; row 1 holds weekday headers and rows
        /// 2 to 7 hold the day views.
        /// </summary>
        Grid m_Calendar = new Grid();
        /// <summary>
        /// Weekday header labels, Sunday first; only m_Day1 and m_Day7 follow later MainColor
        /// changes.
        /// </summary>
        Label m_Day1;
        Label m_Day2;
        Label m_Day3;
        Label m_Day4;
        Label m_Day5;
        Label m_Day6;
        Label m_Day7;

        /// <summary>
        /// Parameterless form, usable from XAML: no event days, and the current time as the
        /// starting date.
        /// </summary>
        public CalendarView() : this(null, DateTime.Now)
		{
			
		}

        #region control de Eventos

        /// <summary>
        /// Raised by the SelectedDate setter after the new value is stored, whichever path changed
        /// it.
        /// </summary>
        public event SelectedDateChangedEventHandler SelectedDateChanged;

        #endregion

        /// <summary>
        /// Both arguments are optional: null events become an empty list and a null date becomes
        /// the current time. Every property read in this constructor still holds its default value,
        /// because no binding or outside setter can run before it finishes.
        /// </summary>
        public CalendarView(List<DateTime> events = null, DateTime? currentDate = null)
        {
            Orientation = StackOrientation.Vertical;
            Spacing = 0;           

            DateTime current = currentDate ?? DateTime.Now;

            // The adapter receives the colour and flag values as they are now, which are the
            // defaults. Later changes reach it through the Set helpers called from each property's
            // callback.
            m_Adapter = new CalendarMonth(current, events ?? new List<DateTime>(), SelectedColor, SelectedTextColor, MakeOldDaysGrayed, HighlightCurrentDay, OnlyPreviousDays);
            // Assigned before the adapter handler below is attached, so this first assignment does
            // not touch DaySelected or run the command.
            SelectedDate = current;

            // Runs when the adapter reports a newly selected day. The command is executed with a
            // null parameter, so a command that needs the date has to read DaySelected.
            m_Adapter.SelectedDateChanged += (sender, date) =>
            {
                SelectedDate = date;
                ChangeDisplays();
                // Setting DaySelected runs its callback, which passes the same date back to the
                // adapter through SetSelectedDate.
                DaySelected = date;
                DaySelectedCommand?.Execute(null);
            };

            // Header row: previous button, then the month-year label that expands to take the free
            // width, then the weekday label, then the next button.
            var layoutAbove = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(5, 3, 5, 3)
            };

            // A single-glyph icon button; the text is a code point drawn with the FontAwesomeSolid
            // font family.
            m_Previous = new CircularButtonControl
            {
                HeightRequest = 30,
                WidthRequest = 30,
                Text = "\uF053",
                FontSize = 20,
                FontFamily = "FontAwesomeSolid",
                BorderColor = Color.White,
                BorderThickness = 0,
                TextColor = MainColor,
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            // Matches m_Previous except for its glyph.
            m_Next = new CircularButtonControl
            {
                HeightRequest = 30,
                WidthRequest = 30,
                Text = "\uF054",
                FontSize = 20,
                FontFamily = "FontAwesomeSolid",
                BorderColor = Color.White,
                BorderThickness = 0,
                TextColor = MainColor,
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            // StartAndExpand lets this label take the spare width, which pushes the weekday label
            // and the next button to the right edge.
            m_YearMonth = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.OS == TargetPlatform.WinPhone ? 25 : 20,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = MainColor,
            };
                        
            // Holds two lines of text (day number, then weekday) set in ChangeDisplays,
            // right-aligned beside the next button.
            m_WeekDay = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.OS == TargetPlatform.WinPhone ? 15 : 10,
                TextColor = MainColor
            };

            layoutAbove.BackgroundColor = Color.White;
            layoutAbove.Children.Add(m_Previous);
            layoutAbove.Children.Add(m_YearMonth);
            layoutAbove.Children.Add(m_WeekDay);
            layoutAbove.Children.Add(m_Next);

            m_Previous.Clicked += m_Previous_Click;
            m_Next.Clicked += m_Next_Click;

            // Eight auto rows: row 0 gets no child in this constructor, row 1 gets the weekday
            // labels, and rows 2 to 7 get six weeks of 7 days, 42 views in all.
            m_Calendar.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition {Height = GridLength.Auto },
                new RowDefinition {Height = GridLength.Auto },
                new RowDefinition {Height = GridLength.Auto },
                new RowDefinition {Height = GridLength.Auto },
                new RowDefinition {Height = GridLength.Auto },
                new RowDefinition {Height = GridLength.Auto },
                new RowDefinition {Height = GridLength.Auto },
                new RowDefinition {Height = GridLength.Auto }
            };

            // Seven star columns share the width equally, one per weekday.
            m_Calendar.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star) }
            };

            m_Calendar.Padding = new Thickness(0, 0, 0, 0);
            m_Calendar.ColumnSpacing = 2;
            m_Calendar.RowSpacing = 1;

            m_Calendar.BackgroundColor = Color.White;

            // The GetLabelDiaSemana helper colours Dom and Sáb with MainColor and the other
            // headers silver.
            m_Day1 = GetLabelDiaSemana("Dom");
            m_Day2 = GetLabelDiaSemana("Seg");
            m_Day3 = GetLabelDiaSemana("Ter");
            m_Day4 = GetLabelDiaSemana("Qua");
            m_Day5 = GetLabelDiaSemana("Qui");
            m_Day6 = GetLabelDiaSemana("Sex");
            m_Day7 = GetLabelDiaSemana("Sáb");

            // Children.Add(view, column, row) places the headers in row 1, columns 0 to 6.
            m_Calendar.Children.Add(m_Day1, 0, 1);
            m_Calendar.Children.Add(m_Day2, 1, 1);
            m_Calendar.Children.Add(m_Day3, 2, 1);
            m_Calendar.Children.Add(m_Day4, 3, 1);
            m_Calendar.Children.Add(m_Day5, 4, 1);
            m_Calendar.Children.Add(m_Day6, 5, 1);
            m_Calendar.Children.Add(m_Day7, 6, 1);
            
            // Starts at -1 because it is incremented before use. The first cell (column 0, row 2)
            // gets adapter index 0, and column 3 of row 4 gets (4 - 2) * 7 + 3 = 17.
            int current_day = -1;

            for (int row = 2; row < 8; row++)
            {
                for (int col = 0; col < 7; col++)
                {
                    current_day++;
                    m_Calendar.Children.Add(m_Adapter[current_day], col, row);
                }
            }

            // Insertion order sets vertical order, so the header sits above the grid.
            Children.Add(layoutAbove);
            Children.Add(m_Calendar);            

            // Fills the header labels for the starting date; the adapter handler refreshes them
            // only on later selections.
            ChangeDisplays();
        }

        /// <summary>
        /// Recolours the header controls, and of the weekday labels only Sunday and Saturday,
        /// matching the weekend colouring chosen in GetLabelDiaSemana.
        /// </summary>
        internal void SetMainColor(Color value)
        {
            m_Previous.TextColor = value;
            m_Next.TextColor = value;
            m_YearMonth.TextColor = value;
            m_WeekDay.TextColor = value;
            m_Day1.TextColor = value;
            m_Day7.TextColor = value;
        }

        #region -------- Main Color -----------

        /// <summary>
        /// Defaults to red. The callback writes the value back through MainColor, where the
        /// equality guard returns at once, and then recolours the header.
        /// </summary>
        public static readonly BindableProperty MainColorProperty = BindableProperty.Create(propertyName: nameof(MainColor),
            returnType: typeof(Color),
            declaringType: typeof(CalendarView),
            defaultValue: Color.Red,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CalendarView).MainColor = (Color)newValue;

                (bindable as CalendarView).SetMainColor((bindable as CalendarView).MainColor);
            });

        public Color MainColor
        {
            get { return (Color)GetValue(MainColorProperty); }
            set
            {
                // This equality guard is repeated in every setter here. Change callbacks assign
                // the new value back to their property, and this early return ends that write-back
                // before SetValue and OnPropertyChanged run again.
                if (MainColor == value)
                {
                    return;
                }

                this.SetValue(MainColorProperty, value);
                OnPropertyChanged(nameof(MainColor));
            }
        }

        /// <summary>
        /// Besides updating the flag, this callback calls the adapter's InitializeListData, so the
        /// list is reinitialised with the new value already in place.
        /// </summary>
        public static readonly BindableProperty OnlyPreviousDaysProperty = BindableProperty.Create(propertyName: nameof(OnlyPreviousDays),
            returnType: typeof(bool),
            declaringType: typeof(CalendarView),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CalendarView).OnlyPreviousDays = (bool)newValue;

                (bindable as CalendarView).SetOnlyPreviousDays((bool)newValue);

                (bindable as CalendarView).m_Adapter.InitializeListData();
            });

        public bool OnlyPreviousDays
        {
            get { return (bool)GetValue(OnlyPreviousDaysProperty); }
            set
            {
                if (OnlyPreviousDays == value)
                {
                    return;
                }

                this.SetValue(OnlyPreviousDaysProperty, value);
                OnPropertyChanged(nameof(OnlyPreviousDays));
            }
        }

        /// <summary>
        /// Sets the flag on the adapter first and then on each day it enumerates, so existing days
        /// follow the change too.
        /// </summary>
        internal void SetOnlyPreviousDays(bool value)
        {
            this.m_Adapter.OnlyPreviousDays = value;
            foreach (CalendarDay day in m_Adapter)
            {
                day.OnlyPreviousDays = value;
            }
        }

        /// <summary>
        /// Builds one weekday header. Lower-casing lets Dom and Sáb match in any casing. MainColor
        /// is read at call time, so during construction it is the default red.
        /// </summary>
        private Label GetLabelDiaSemana(string text)
        {
            Color color = Color.Silver;
            if (text.ToLower() == "dom" || text.ToLower() == "sáb")
            {
                color = MainColor;
            }

            Label label = new Label
            {
                Text = text,
                TextColor = color,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
            };

            // Android keeps the platform default font size; the other platforms get 15.
            if (Device.RuntimePlatform != "Android")
            {
                label.FontSize = 15;
            }

            return label;
        }

        #endregion        

        #region Events

        /// <summary>
        /// With OnlyPreviousDays set, blocks moving past the current month. Months are compared as
        /// year * 12 + month, so December of year Y (Y*12 + 12) is below January of year Y + 1
        /// (Y*12 + 13), and the comparison holds across year ends. A target equal to today's month
        /// is allowed.
        /// </summary>
        void m_Next_Click(object sender, EventArgs e)
        {
            if (OnlyPreviousDays)
            {
                DateTime proximo = SelectedDate.AddMonths(1);
                if (proximo.Year * 12 + proximo.Month > DateTime.Today.Year * 12 + DateTime.Today.Month)
                    return;
            }

            // AddMonths clamps the day to the target month's length; for example, day 31 moved
            // into a 30-day month becomes day 30.
            ChangeCalendarView(SelectedDate.AddMonths(1));
        }

        void m_Previous_Click(object sender, EventArgs e)
        {
            // Moving back is always allowed; OnlyPreviousDays limits only the forward button.
            ChangeCalendarView(SelectedDate.AddMonths(-1));
        }

        void m_Today_Click(object sender, EventArgs e)
        {
            ChangeCalendarView(DateTime.Now);
        }

        /// <summary>
        /// Formats with the current culture and upper-cases the results. The first label gets the
        /// abbreviated month and four-digit year. The second gets the two-digit day, a CR LF line
        /// break and the full weekday name.
        /// </summary>
        void ChangeDisplays()
        {
            m_YearMonth.Text = SelectedDate.ToString("MMM yyyy").ToUpperInvariant();
            m_WeekDay.Text = SelectedDate.ToString("dd\r\ndddd").ToUpperInvariant();
        }

        /// <summary>
        /// Only assigns SelectedDate. Its callback then moves the adapter through SetSelectedDate,
        /// and the setter raises SelectedDateChanged.
        /// </summary>
        void ChangeCalendarView(DateTime newDate)
        {
            SelectedDate = newDate;
        }

        /// <summary>
        /// Shared by the SelectedDate and DaySelected callbacks to move the adapter to a date.
        /// </summary>
        internal void SetSelectedDate(DateTime value)
        {
            m_Adapter.SetCurrentDate(value);
        }

        /// <summary>
        /// The default DateTime.Now is evaluated once when the type is initialised, not per
        /// instance; the constructor replaces it with its own date.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(propertyName: nameof(SelectedDate),
            returnType: typeof(DateTime),
            declaringType: typeof(CalendarView),
            defaultValue: DateTime.Now,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CalendarView).SelectedDate = (DateTime)newValue;

                (bindable as CalendarView).SetSelectedDate((bindable as CalendarView).SelectedDate);
            });

        public DateTime SelectedDate
        {
            get { return (DateTime)GetValue(SelectedDateProperty); }
            set
            {
                // Compares full DateTime values, including the time of day, so two moments on the
                // same day count as different.
                if (Equals(SelectedDate, value))
                {
                    return;
                }

                SetValue(SelectedDateProperty, value);
                // Fires after SetValue, whose callback has already moved the adapter, so handlers
                // read the new SelectedDate.
                OnSelectedDateChanged();
                OnPropertyChanged(nameof(SelectedDate));
            }
        }

        /// <summary>
        /// Writes the value both to the adapter and to every day it enumerates, as every Set helper
        /// here does.
        /// </summary>
        internal void SetSelectedColor(Color value)
        {
            m_Adapter.SelectedColor = value;
            foreach (CalendarDay day in m_Adapter)
            {
                day.SelectedColor = value;
            }
        }

        public static readonly BindableProperty SelectedColorProperty = BindableProperty.Create(propertyName: nameof(SelectedColor),
            returnType: typeof(Color),
            declaringType: typeof(CalendarView),
            defaultValue: Color.FromHex("#DFDFDF"),
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CalendarView).SelectedColor = (Color)newValue;

                (bindable as CalendarView).SetSelectedColor((bindable as CalendarView).SelectedColor);
            });

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set
            {
                if (SelectedColor == value)
                {
                    return;
                }

                this.SetValue(SelectedColorProperty, value);
                OnPropertyChanged(nameof(SelectedColor));
            }
        }

        internal void SetSelectedTextColor(Color value)
        {
            m_Adapter.SelectedTextColor = value;
            foreach (CalendarDay day in m_Adapter)
            {
                day.SelectedTextColor = value;
            }
        }

        public static readonly BindableProperty SelectedTextColorProperty = BindableProperty.Create(propertyName: nameof(SelectedTextColor),
            returnType: typeof(Color),
            declaringType: typeof(CalendarView),
            defaultValue: Color.FromHex("#1C1C1C"),
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CalendarView).SelectedTextColor = (Color)newValue;

                (bindable as CalendarView).SetSelectedTextColor((bindable as CalendarView).SelectedTextColor);
            });

        public Color SelectedTextColor
        {
            get { return (Color)GetValue(SelectedTextColorProperty); }
            set
            {
                if (SelectedTextColor == value)
                {
                    return;
                }

                this.SetValue(SelectedTextColorProperty, value);
                OnPropertyChanged(nameof(SelectedTextColor));
            }
        }

        internal void SetHighlightCurrentDay(bool value)
        {
            m_Adapter.HightlightCurrentDay = value;
            foreach (CalendarDay day in m_Adapter)
            {
                day.HighlightCurrentDay = value;
            }
        }

        /// <summary>
        /// Defaults to true, whereas OnlyPreviousDays and MakeOldDaysGrayed default to false.
        /// </summary>
        public static readonly BindableProperty HighlightCurrentDayProperty = BindableProperty.Create(propertyName: nameof(HighlightCurrentDay),
            returnType: typeof(bool),
            declaringType: typeof(CalendarView),
            defaultValue: true,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CalendarView).HighlightCurrentDay = (bool)newValue;

                (bindable as CalendarView).SetHighlightCurrentDay((bindable as CalendarView).HighlightCurrentDay);
            });

        public bool HighlightCurrentDay
        {
            get { return (bool)GetValue(HighlightCurrentDayProperty); }
            set
            {
                if (HighlightCurrentDay == value)
                {
                    return;
                }

                this.SetValue(HighlightCurrentDayProperty, value);
                OnPropertyChanged(nameof(HighlightCurrentDay));
            }
        }

        internal void SetMakeOldDaysGrayed(bool value)
        {
            m_Adapter.MakeOldDaysGrayed = value;
            foreach (CalendarDay day in m_Adapter)
            {
                day.MakeOldDaysGrayed = value;
            }
        }

        public static readonly BindableProperty MakeOldDaysGrayedProperty = BindableProperty.Create(propertyName: nameof(MakeOldDaysGrayed),
            returnType: typeof(bool),
            declaringType: typeof(CalendarView),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CalendarView).MakeOldDaysGrayed = (bool)newValue;

                (bindable as CalendarView).SetMakeOldDaysGrayed((bindable as CalendarView).MakeOldDaysGrayed);
            });

        public bool MakeOldDaysGrayed
        {
            get { return (bool)GetValue(MakeOldDaysGrayedProperty); }
            set
            {
                if (MakeOldDaysGrayed == value)
                {
                    return;
                }

                this.SetValue(MakeOldDaysGrayedProperty, value);
                OnPropertyChanged(nameof(MakeOldDaysGrayed));
            }
        }

        /// <summary>
        /// Adds or removes one event date through the adapter without replacing DaysWithEvents, so
        /// the bound list property does not change.
        /// </summary>
        public void AddEvent(DateTime dayEvent)
        {
            m_Adapter.AddEvent(dayEvent);
        }

        public void RemoveEvent(DateTime dayEvent)
        {
            m_Adapter.RemoveEvent(dayEvent);
        }

        /// <summary>
        /// Checks for subscribers before raising, because invoking a null delegate would throw.
        /// </summary>
        void OnSelectedDateChanged()
        {
            if (SelectedDateChanged != null)
            {
                SelectedDateChanged(this, SelectedDate);
            }
        }

        /// <summary>
        /// Hands the adapter the bound list instance itself, then reinitialises the adapter so the
        /// event days follow the new list.
        /// </summary>
        internal void SetDaysWihEvent(List<DateTime> value)
        {
            m_Adapter.DaysWithEvents = value;
            m_Adapter.InitializeListData();
        }

        /// <summary>
        /// The default list is a single instance created at type initialisation and shared by every
        /// CalendarView that keeps the default.
        /// </summary>
        public static BindableProperty DaysWithEventsProperty = BindableProperty.Create(propertyName: nameof(DaysWithEvents),
            returnType: typeof(List<DateTime>),
            declaringType: typeof(CalendarView),
            defaultValue: new List<DateTime>(),
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CalendarView).DaysWithEvents = (List<DateTime>)newValue;

                (bindable as CalendarView).SetDaysWihEvent((bindable as CalendarView).DaysWithEvents);
            });

        public List<DateTime> DaysWithEvents
        {
            get { return (List<DateTime>)GetValue(DaysWithEventsProperty); }
            set
            {
                // Lists are compared by reference. Assigning the same list again, even after
                // adding items, returns here, so only a different list instance reaches SetValue
                // and the adapter.
                if (object.Equals(DaysWithEvents, value))
                {
                    return;
                }

                this.SetValue(DaysWithEventsProperty, value);
                OnPropertyChanged(nameof(DaysWithEvents));
            }
        }

        /// <summary>
        /// One-way by default; the callback writes the value back, and the equality guard stops it
        /// there.
        /// </summary>
        public static BindableProperty DaySelectedCommandProperty = BindableProperty.Create<CalendarView, ICommand>(p => p.DaySelectedCommand, default(ICommand),
            BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                ((CalendarView)bindable).DaySelectedCommand = newValue as ICommand;
            });

        public ICommand DaySelectedCommand
        {
            get { return (ICommand)GetValue(DaySelectedCommandProperty); }
            set
            {
                if (object.Equals(DaySelectedCommand, value))
                {
                    return;
                }

                this.SetValue(DaySelectedCommandProperty, value);
                OnPropertyChanged(nameof(DaySelectedCommand));
            }
        }

        /// <summary>
        /// Nullable, so a binding can clear it; a null value is stored but does not move the
        /// adapter. The default DateTime.Now.Date is fixed when the type is initialised.
        /// </summary>
        public static readonly BindableProperty DaySelectedProperty = BindableProperty.Create(propertyName: nameof(DaySelected),
            returnType: typeof(DateTime?),
            declaringType: typeof(CalendarView),
            defaultValue: DateTime.Now.Date,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                CalendarView calendar = (bindable as CalendarView);

                calendar.DaySelected = (DateTime?)newValue;

                // Only a non-null value moves the adapter, through the same SetSelectedDate that
                // SelectedDate uses.
                if(calendar.DaySelected.HasValue)
                    calendar.SetSelectedDate(calendar.DaySelected.Value);
            });

        public DateTime? DaySelected
        {
            get { return (DateTime?)GetValue(DaySelectedProperty); }
            set
            {
                if (object.Equals(DaySelected, value))
                {
                    return;
                }

                this.SetValue(DaySelectedProperty, value);
                OnPropertyChanged(nameof(DaySelected));
            }
        }



        #endregion
    }
}
