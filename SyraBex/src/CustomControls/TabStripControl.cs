/*
 * Builds a tab control from a vertical stack with three parts: a horizontally scrolling row of
 * TabBarButton items, a one-unit silver separator, and a CarouselViewControl that pages through
 * TabView content. TabViews is the source of truth, and its CollectionChanged events are copied
 * into the carousel's own ItemsSource and into the button row at the same indexes, so button i and
 * page i describe TabViews[i]. Setting TabPosition moves the carousel, highlights the button and
 * raises TabPositionChanged, while a swipe only highlights the matching button. Each styling
 * property pushes its new value onto existing buttons or containers, and each newly added button
 * copies the current values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class TabStripControl : StackLayout
    {
        /// <summary>
        /// The callback assigns through the CLR setter, which finds the value already stored and
        /// returns early. The real work is SetTabPosition, which moves the carousel, highlights the
        /// button and raises TabPositionChanged.
        /// </summary>
        public static BindableProperty TabPositionProperty = BindableProperty.Create(
            propertyName: "TabPosition",
            returnType: typeof(int),
            declaringType: typeof(TabStripControl),
            defaultValue: 0,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {//this is the code that will be executed when the value changes.
                var tabstrip = (TabStripControl)bindable;
                tabstrip.TabPosition = (int)newValue;
                tabstrip.SetTabPosition(tabstrip.TabPosition);
            });


        /// <summary>
        /// Defaults to black. A change is applied to every existing button through TabButtons, and
        /// new buttons pick up the current value when they are added.
        /// </summary>
        public static BindableProperty TabTextColorProperty = BindableProperty.Create(
            propertyName: "TabTextColor",
            returnType: typeof(Color),
            declaringType: typeof(TabStripControl),
            defaultValue: Color.Black,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {//this is the code that will be executed when the value changes.
                var tabstrip = (TabStripControl)bindable;
                tabstrip.TabTextColor = (Color)newValue;
                tabstrip.SetTabTextColor(tabstrip.TabTextColor);
            });


        /// <summary>
        /// Defaults to true. The value is forwarded only to the carousel's IsSwipeEnabled, and the
        /// buttons are left untouched.
        /// </summary>
        public static BindableProperty IsSwipeEnabledProperty = BindableProperty.Create(
  propertyName: "IsSwipeEnabled",
  returnType: typeof(bool),
  declaringType: typeof(TabStripControl),
  defaultValue: true,
  defaultBindingMode: BindingMode.TwoWay,
  propertyChanged: (bindable, oldValue, newValue) =>
  {//this is the code that will be executed when the value changes.
      var tabstrip = (TabStripControl)bindable;
      tabstrip.IsSwipeEnabled = (bool)newValue;
      tabstrip.SetIsSwipeEnabled((bool)newValue);
  });


        /// <summary>
        /// Defaults to false. The value is handed to CustomStackLayoutEx through its own
        /// UseExpandedTabs property, and nothing else here reads it.
        /// </summary>
        public static BindableProperty UseExpandedTabsProperty = BindableProperty.Create(
          propertyName: "UseExpandedTabs",
          returnType: typeof(bool),
          declaringType: typeof(TabStripControl),
          defaultValue: false,
          defaultBindingMode: BindingMode.TwoWay,
          propertyChanged: (bindable, oldValue, newValue) =>
          {//this is the code that will be executed when the value changes.
              var tabstrip = (TabStripControl)bindable;
              tabstrip.UseExpandedTabs = (bool)newValue;
              tabstrip.SetUseExpandedTab((bool)newValue);
          });


        /// <summary>
        /// Defaults to 14. SetFontSize casts every child of the button row to TabBarButton, so the
        /// row must contain nothing but buttons.
        /// </summary>
        public static BindableProperty FontSizeProperty = BindableProperty.Create(
  propertyName: "FontSize",
  returnType: typeof(double),
  declaringType: typeof(TabStripControl),
  defaultValue: 14d,
  defaultBindingMode: BindingMode.TwoWay,
  propertyChanged: (bindable, oldValue, newValue) =>
  {//this is the code that will be executed when the value changes.
      var tabstrip = (TabStripControl)bindable;
      tabstrip.FontSize = (double)newValue;
      tabstrip.SetFontSize(tabstrip.FontSize);
  });


        /// <summary>
        /// Defaults to null. While it is null, Add leaves a new button's FontFamily unset, but
        /// SetFontFamily assigns the value to every existing button, null included.
        /// </summary>
        public static BindableProperty FontFamilyProperty = BindableProperty.Create(
 propertyName: "FontFamily",
 returnType: typeof(string),
 declaringType: typeof(TabStripControl),
 defaultValue: default,
 defaultBindingMode: BindingMode.TwoWay,
 propertyChanged: (bindable, oldValue, newValue) =>
 {//this is the code that will be executed when the value changes.
     var tabstrip = (TabStripControl)bindable;
     tabstrip.FontFamily = (string)newValue;
     tabstrip.SetFontFamily(tabstrip.FontFamily);
 });

        /// <summary>
        /// Unlike the other properties, this one defaults to a one-way binding, with Color.Accent
        /// as its value. New buttons receive it as SelectedColor.
        /// </summary>
        public static BindableProperty TabIndicatorColorProperty = BindableProperty.Create(
            propertyName: "TabIndicatorColor",
            returnType: typeof(Color),
            declaringType: typeof(TabStripControl),
            defaultValue: Color.Accent,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var tabstrip = (TabStripControl)bindable;
                tabstrip.TabIndicatorColor = (Color)newValue;
                tabstrip.SetTabIndicatorColor((Color)newValue);
            });

        /// <summary>
        /// Colours the button row container rather than the buttons. The constructor reads its
        /// default into m_TabStack when it builds the row.
        /// </summary>
        public static BindableProperty TabBackColorProperty = BindableProperty.Create(
            propertyName: nameof(TabBackColor),
            returnType: typeof(Color),
            declaringType: typeof(TabStripControl),
            defaultValue: Color.White,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var tabstrip = (TabStripControl)bindable;
                tabstrip.TabBackColor = (Color)newValue;
                tabstrip.SetTabBackColor(tabstrip.TabBackColor);
            });


        /// <summary>
        /// The default is 40 on Android and 60 elsewhere, and it is evaluated once when the class
        /// is initialised. The value sizes the scroll view, the button row and each new button, and
        /// SizeChanged gives the carousel the control's height minus this value.
        /// </summary>
        public static BindableProperty TabHeightProperty = BindableProperty.Create(
            propertyName: nameof(TabHeight),
            returnType: typeof(double),
            declaringType: typeof(TabStripControl),
            defaultValue: Device.RuntimePlatform == "Android" ? 40d : 60d,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {//this is the code that will be executed when the value changes.
                var tabstrip = (TabStripControl)bindable;
                tabstrip.TabHeight = (double)newValue;
                tabstrip.SetTabHeight(tabstrip.TabHeight);
            });

        /// <summary>
        /// The row of TabBarButton children, which is also handed the carousel. Its children must
        /// stay index-aligned with TabViews and with the carousel items.
        /// </summary>
        private readonly CustomStackLayoutEx m_TabStack;
        /// <summary>
        /// Scroll container for m_TabStack, so a row of tabs wider than the control scrolls
        /// horizontally.
        /// </summary>
        private ScrollView m_TabButtons;
        /// <summary>
        /// The carousel gets its own ItemsSource collection rather than TabViews. Pages are
        /// therefore inserted and removed only by Children_CollectionChanged and RebuildTabs.
        /// </summary>
        private CarouselViewControl m_TabViews;

        /// <summary>
        /// Raised only from SetTabPosition. The swipe handler TabPositionSelected does not raise
        /// it.
        /// </summary>
        public event EventHandler<TabPositionChangedEventArgs> TabPositionChanged;

        private ObservableCollection<TabView> m_TabViewCollection = new ObservableCollection<TabView>();
        /// <summary>
        /// Assigning a new collection moves the CollectionChanged subscription from the old
        /// collection to the new one and rebuilds all pages and buttons. Assigning the same
        /// instance does nothing, and assigning null leaves the carousel and button row empty.
        /// </summary>
        public ObservableCollection<TabView> TabViews
        {
            get { return m_TabViewCollection; }
            set
            {
                if (object.Equals(this.TabViews, value))
                {
                    return;
                }
                if (m_TabViewCollection != null)
                    m_TabViewCollection.CollectionChanged -= Children_CollectionChanged;
                m_TabViewCollection = value;
                if (m_TabViewCollection != null)
                    m_TabViewCollection.CollectionChanged += Children_CollectionChanged;
                RebuildTabs();
                this.OnPropertyChanged();
            }
        }


        /// <summary>
        /// Builds the fixed layout from top to bottom: the scroll view holding the button row, then
        /// the separator, then the carousel. The row uses the default TabHeight and TabBackColor,
        /// because bindable defaults can be read before any binding applies.
        /// </summary>
        public TabStripControl()
        {
            Orientation = StackOrientation.Vertical;
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            Spacing = 0;

            // The setter moves this subscription to any collection later assigned to TabViews.
            TabViews.CollectionChanged += Children_CollectionChanged;

            m_TabButtons = new ScrollView() { HorizontalOptions = LayoutOptions.FillAndExpand };

            m_TabViews = new CarouselViewControl
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = CarouselViewOrientation.Horizontal,
                Position = 0,
                ItemsSource = new ObservableCollection<TabView>()

            };
            // A swipe reports its new page here, so the matching button can be highlighted.
            m_TabViews.PositionSelected += TabPositionSelected;

            m_TabStack = new CustomStackLayoutEx(m_TabViews)
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = TabHeight,
                Margin = new Thickness(0),
                BackgroundColor = TabBackColor,
            };

            m_TabButtons.Content = m_TabStack;

            this.Children.Add(m_TabButtons);

            // A one-unit silver separator between the buttons and the pages.
            this.Children.Add(new BoxView()
            {
                HeightRequest = 1,
                BackgroundColor = Color.Silver,
                HorizontalOptions = LayoutOptions.FillAndExpand
            });

            this.Children.Add(m_TabViews);

            // The carousel's height is set only in this resize handler.
            SizeChanged += TabStripControl_SizeChanged;
        }

        /// <summary>
        /// Splits the control's height between the two parts: the scroll view gets TabHeight and
        /// the carousel gets the rest. For example, a control 600 high on Android with the default
        /// height of 40 gives the carousel a height request of 560.
        /// </summary>
        private void TabStripControl_SizeChanged(object sender, EventArgs e)
        {
            m_TabButtons.HeightRequest = TabHeight;
            m_TabViews.HeightRequest = Height - TabHeight;
        }

        /// <summary>
        /// Reads the carousel's Position rather than the event args and highlights the button at
        /// that index. TabPosition itself is not updated here.
        /// </summary>
        private void TabPositionSelected(object sender, PositionSelectedEventArgs e)
        {
            m_TabStack.SetButtonSelected(m_TabViews.Position);
        }

        /// <summary>
        /// Mirrors edits to TabViews into the carousel items and the button row, so all three must
        /// stay in the same order. Add and Remove are mirrored directly; Replace, Move and Reset
        /// rebuild the carousel and buttons.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Each Add event is handled as a single item at NewStartingIndex, which is how
                    // RebuildTabs raises its Add events.
                    var tabView = (TabView)e.NewItems[0];
                    var index = e.NewStartingIndex;
                    // Index is assigned only here, at insertion time.
                    tabView.Index = index;
                    (m_TabViews.ItemsSource as ObservableCollection<TabView>).Insert(index, tabView);

                    // The button is given the TabView's internal Label, whose text is bound to
                    // TabTitle.
                    var button = new TabBarButton(m_TabStack, index, tabView.GetInternalLabel());
                    // This one-way IsVisible binding uses the TabView as its source, so hiding a
                    // TabView hides its button.
                    button.SetBinding(View.IsVisibleProperty, new Binding(nameof(IsVisible), BindingMode.OneWay, null, null, null, source: tabView));
                    if (FontFamily != null)
                    {
                        button.FontFamily = FontFamily;
                    }
                    button.FontSize = FontSize;
                    button.SelectedColor = TabIndicatorColor;
                    button.TextColor = TabTextColor;
                    // A tab inserted at the current TabPosition starts out selected. For example,
                    // with TabPosition 0 the first tab added is highlighted.
                    button.SetIsSelected(index == TabPosition);
                    button.HeightRequest = TabHeight;
                    // Inserting at the same index as the carousel item keeps button i paired with
                    // page i.
                    this.m_TabStack.Children.Insert(index, button);
                    break;
                // Each event removes one carousel item and one button at OldStartingIndex.
                case NotifyCollectionChangedAction.Remove:
                    (m_TabViews.ItemsSource as ObservableCollection<TabView>).RemoveAt(e.OldStartingIndex);
                    this.m_TabStack.Children.RemoveAt(e.OldStartingIndex);
                    break;
                // Replace, Move and Reset all fall through to a full rebuild.
                default:
                    RebuildTabs();
                    break;
            }
        }

        /// <summary>
        /// Clears both copies, then replays each TabViews item as a synthetic single-item Add at
        /// its index. Rebuilt buttons therefore take the current styling and selection, and a null
        /// TabViews leaves both copies empty.
        /// </summary>
        private void RebuildTabs()
        {
            (m_TabViews.ItemsSource as ObservableCollection<TabView>).Clear();
            this.m_TabStack.Children.Clear();
            for (int i = 0; TabViews != null && i < TabViews.Count; i++)
                Children_CollectionChanged(TabViews, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, TabViews[i], i));
        }

        /// <summary>
        /// The steps run in this order: the carousel moves first, then the button is highlighted,
        /// then subscribers are notified.
        /// </summary>
        internal void SetTabPosition(int value)
        {
            m_TabViews.Position = value;
            m_TabStack.SetButtonSelected(value);
            TabPositionChanged?.Invoke(this, new TabPositionChangedEventArgs(value));
        }

        public int TabPosition
        {
            get { return (int)GetValue(TabPositionProperty); }
            set
            {
                // Equal values are skipped, so assigning the current position raises neither
                // PropertyChanged nor TabPositionChanged.
                if (this.TabPosition == value)
                {
                    return;
                }
                SetValue(TabPositionProperty, value);
                this.OnPropertyChanged();
            }
        }

        internal void SetTabTextColor(Color newColor)
        {
            // TabButtons builds a new list on every read, so this loop works on a snapshot of the
            // row.
            TabButtons.ForEach(b => b.TextColor = newColor);
        }

        public Color TabTextColor
        {
            get { return (Color)GetValue(TabTextColorProperty); }
            set
            {
                if (this.TabTextColor == value)
                {
                    return;
                }
                SetValue(TabTextColorProperty, value);
                this.OnPropertyChanged();
            }
        }

        internal void SetIsSwipeEnabled(bool value)
        {
            this.m_TabViews.IsSwipeEnabled = value;
        }

        public bool IsSwipeEnabled
        {
            get { return (bool)GetValue(IsSwipeEnabledProperty); }
            set
            {
                if (this.IsSwipeEnabled == value)
                {
                    return;
                }
                SetValue(IsSwipeEnabledProperty, value);
                this.OnPropertyChanged();
            }
        }

        internal void SetUseExpandedTab(bool value)
        {
            this.m_TabStack.UseExpandedTabs = value;
        }

        public bool UseExpandedTabs
        {
            get { return (bool)GetValue(UseExpandedTabsProperty); }
            set
            {
                if (this.UseExpandedTabs == value)
                {
                    return;
                }
                SetValue(UseExpandedTabsProperty, value);
                this.OnPropertyChanged();
            }
        }

        internal void SetFontSize(double value)
        {
            foreach (TabBarButton button in this.m_TabStack.Children)
                button.FontSize = value;
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set
            {
                if (this.FontSize == value)
                {
                    return;
                }
                SetValue(FontSizeProperty, value);
                this.OnPropertyChanged();
            }
        }

        internal void SetFontFamily(string value)
        {
            foreach (TabBarButton button in this.m_TabStack.Children)
                button.FontFamily = value;
        }

        /// <summary>
        /// Each row child is cast with as, so a child that is not a button becomes a null entry. A
        /// fresh List is built on every read.
        /// </summary>
        public List<TabBarButton> TabButtons => this.m_TabStack.Children.Select(v => v as TabBarButton).ToList();

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set
            {
                if (string.Equals(this.FontFamily, value))
                {
                    return;
                }
                SetValue(FontFamilyProperty, value);
                this.OnPropertyChanged();
            }
        }

        internal void SetTabIndicatorColor(Color newColor)
        {
            TabButtons.ForEach(b => b.BackgroundColor = newColor);
        }

        public Color TabIndicatorColor
        {
            get { return (Color)GetValue(TabIndicatorColorProperty); }
            set
            {
                if (this.TabIndicatorColor == value)
                {
                    return;
                }
                SetValue(TabIndicatorColorProperty, value);
                this.OnPropertyChanged();
            }
        }

        internal void SetTabBackColor(Color value)
        {
            this.m_TabStack.BackgroundColor = value;
        }

        public Color TabBackColor
        {
            get { return (Color)GetValue(TabBackColorProperty); }
            set
            {
                if (this.TabBackColor == value)
                {
                    return;
                }
                SetValue(TabBackColorProperty, value);
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Updates the scroll view and the row. The carousel's height follows on the next
        /// SizeChanged, which reads TabHeight.
        /// </summary>
        internal void SetTabHeight(double value)
        {
            this.m_TabButtons.HeightRequest = value;
            this.m_TabStack.HeightRequest = value;
        }

        public double TabHeight
        {
            get { return (double)GetValue(TabHeightProperty); }
            set
            {
                if (this.TabHeight == value)
                {
                    return;
                }
                SetValue(TabHeightProperty, value);
                this.OnPropertyChanged();
            }
        }

    }
}
