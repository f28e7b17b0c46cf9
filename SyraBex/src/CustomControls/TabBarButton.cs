/*
 * Builds one tab of a tab bar: a label with a thin indicator bar beneath it, held in a
 * CustomStackLayoutEx with its sibling tabs. Tapping the tab, or setting IsSelected to true, runs
 * UnselectItems. That method restyles every visible sibling through SetIsSelected and reports this
 * tab's IndexTab to the container with SetButtonPosition. SetIsSelected changes only the label's
 * color and weight and the indicator's color, reading TextColor and SelectedColor at the moment it
 * runs. The change callbacks for text, font size and font family push those values straight to the
 * label.
 */
using System.Linq;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class TabBarButton : StackLayout
    {

        //props
        public static BindableProperty TextColorProperty =
               BindableProperty.Create("TextColor",
                   typeof(Color),
                   typeof(TabBarButton),
                   Color.Accent,
                   BindingMode.OneWay,
                   propertyChanged: (bindable, oldValue, newValue) =>
                   {
                       // Color changes are only stored here. The label picks up TextColor the next
                       // time SetIsSelected(false) runs, not when this value changes.
                       var tabBarButton = (TabBarButton)bindable;
                       tabBarButton.TextColor = (Color)newValue;
                       tabBarButton.SetTextColor(tabBarButton.TextColor);
                   });

        internal void SetTextColor(Color value)
        {
            // Assigning back to TextColor does nothing once the callback has stored the value,
            // because the setter returns early on equal colors.
            TextColor = value;
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set
            {
                if (TextColor == value)
                {
                    return;
                }

                SetValue(TextColorProperty, value);
                OnPropertyChanged(nameof(TextColor));
            }
        }

        public static BindableProperty IndicatorColorProperty =
               BindableProperty.Create("IndicatorColor",
                   typeof(Color),
                   typeof(TabBarButton),
                   Color.Accent,
                   BindingMode.OneWay,
                   propertyChanged: (bindable, oldValue, newValue) =>
                   {
                       var tabBarButton = (TabBarButton)bindable;
                       tabBarButton.IndicatorColor = (Color)newValue;
                       tabBarButton.SetIndicatorColor(tabBarButton.IndicatorColor);
                   });

        internal void SetIndicatorColor(Color value)
        {
            IndicatorColor = value;
        }

        public Color IndicatorColor
        {
            get { return (Color)GetValue(IndicatorColorProperty); }
            set
            {
                if (IndicatorColor == value)
                {
                    return;
                }

                SetValue(IndicatorColorProperty, value);
                OnPropertyChanged(nameof(IndicatorColor));
            }
        }

        /// <summary>
        /// Binds two-way by default; its callback writes the text into the label.
        /// </summary>
        public static BindableProperty ButtonTextProperty =
               BindableProperty.Create("ButtonText",
                   typeof(string),
                   typeof(TabBarButton),
                   null,
                   BindingMode.TwoWay,
                   propertyChanged: (bindable, oldValue, newValue) =>
                   {
                       var tabBarButton = (TabBarButton)bindable;
                       tabBarButton.ButtonText = (string)newValue;
                       tabBarButton.SetButtonText(tabBarButton.ButtonText);
                   });

        /// <summary>
        /// The sibling container: UnselectItems scans its Children, and its SetButtonPosition
        /// receives this tab's index.
        /// </summary>
        public CustomStackLayoutEx TabBarButtonContainer { get; }

        /// <summary>
        /// The position reported to the container when this tab becomes selected.
        /// </summary>
        public int IndexTab { get; }

        internal void SetButtonText(string value)
        {
            m_Label.Text = value;
        }

        public string ButtonText
        {
            get { return (string)GetValue(ButtonTextProperty); }
            set
            {
                if (string.Equals(ButtonText, value))
                {
                    return;
                }

                SetValue(ButtonTextProperty, value);
                OnPropertyChanged(nameof(ButtonText));
            }
        }

        public static BindableProperty SelectedColorProperty =
               BindableProperty.Create("SelectedColor",
                   typeof(Color),
                   typeof(TabBarButton),
                   Color.Accent,
                   BindingMode.OneWay,
                   propertyChanged: (bindable, oldValue, newValue) =>
                   {
                       // As with TextColor, a new SelectedColor only shows the next time
                       // SetIsSelected(true) runs.
                       var tabBarButton = (TabBarButton)bindable;
                       tabBarButton.SelectedColor = (Color)newValue;
                       tabBarButton.SetSelectedColor(tabBarButton.SelectedColor);
                   });

        internal void SetSelectedColor(Color value)
        {
            SelectedColor = value;
        }

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set
            {
                if (SelectedColor == value)
                {
                    return;
                }

                SetValue(SelectedColorProperty, value);
                OnPropertyChanged(nameof(SelectedColor));
            }
        }

        /// <summary>
        /// Defaults to 14, but the constructor gives the label 16 and the callback does not run for
        /// the default. The label therefore stays at 16 until FontSize is set to a different value.
        /// </summary>
        public static BindableProperty FontSizeProperty =
               BindableProperty.Create("FontSize",
                   typeof(double),
                   typeof(TabBarButton),
                   14d,
                   BindingMode.OneWay,
                   propertyChanged: (bindable, oldValue, newValue) =>
                   {
                       var tabBarButton = (TabBarButton)bindable;
                       tabBarButton.FontSize = (double)newValue;
                       tabBarButton.SetFontSize(tabBarButton.FontSize);
                   });

        internal void SetFontSize(double value)
        {
            m_Label.FontSize = value;
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set
            {
                if (FontSize == value)
                {
                    return;
                }

                SetValue(FontSizeProperty, value);
                OnPropertyChanged(nameof(FontSize));
            }
        }

        /// <summary>
        /// Null by default, which leaves the label's own font family in place until a value is set.
        /// </summary>
        public static BindableProperty FontFamilyProperty =
               BindableProperty.Create("FontFamily",
                   typeof(string),
                   typeof(TabBarButton),
                   null,
                   BindingMode.OneWay,
                   propertyChanged: (bindable, oldValue, newValue) =>
                   {
                       var tabBarButton = (TabBarButton)bindable;
                       tabBarButton.FontFamily = (string)newValue;
                       tabBarButton.SetFontFamily(tabBarButton.FontFamily);
                   });

        internal void SetFontFamily(string value)
        {
            m_Label.FontFamily = value;
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set
            {
                if (string.Equals(FontFamily, value))
                {
                    return;
                }

                SetValue(FontFamilyProperty, value);
                OnPropertyChanged(nameof(FontFamily));
            }
        }

        public static BindableProperty IsSelectedProperty =
               BindableProperty.Create("IsSelected",
                   typeof(bool),
                   typeof(TabBarButton),
                   false,
                   BindingMode.OneWay,
                   propertyChanged: (bindable, oldValue, newValue) =>
                   {
                       var tabBarButton = (TabBarButton)bindable;
                       tabBarButton.IsSelected = (bool)newValue;
                       tabBarButton.SetIsSelected(tabBarButton.IsSelected);
                   });

        /// <summary>
        /// When selected, the label and indicator take SelectedColor and the text turns bold. When
        /// unselected, the label takes TextColor at normal weight, and the indicator turns
        /// transparent while keeping its height.
        /// </summary>
        public void SetIsSelected(bool value)
        {
            if (value)
            {
                m_Label.TextColor = SelectedColor;
                m_Label.FontAttributes = FontAttributes.Bold;
                m_Indicator.BackgroundColor = SelectedColor;
            }
            else
            {
                m_Label.TextColor = TextColor;
                m_Label.FontAttributes = FontAttributes.None;
                m_Indicator.BackgroundColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Setting the value to true runs UnselectItems, which selects this tab and reports its
        /// index. The property callback then applies SetIsSelected with the new value.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set
            {
                if (IsSelected == value)
                {
                    return;
                }

                // SetValue runs the change callback, which applies SetIsSelected for the new value
                // before UnselectItems restyles the siblings.
                SetValue(IsSelectedProperty, value);

                // Setting false only clears this tab's look; no sibling is selected and no
                // position is reported.
                if (value)
                {
                    UnselectItems();
                }

                OnPropertyChanged(nameof(IsSelected));
            }
        }

        private readonly Label m_Label;
        private readonly BoxView m_Indicator;

        public TabBarButton(CustomStackLayoutEx buttonContainer, int indexTab, Label label)
        {
            this.TabBarButtonContainer = buttonContainer;
            this.IndexTab = indexTab;

            this.VerticalOptions = LayoutOptions.FillAndExpand;
            this.Orientation = StackOrientation.Vertical;
            this.VerticalOptions = LayoutOptions.FillAndExpand;
            this.HorizontalOptions = LayoutOptions.Center;
            this.Spacing = 0;

            // Height of the indicator bar under the label.
            double height = 3;

            // A caller-supplied label is reused, and the lines below overwrite its layout,
            // alignment, size of 16, truncation and side margins.
            m_Label = label ?? new Label();
            m_Label.VerticalOptions = LayoutOptions.FillAndExpand;
            // With UseExpandedTabs the label expands into spare width; otherwise it keeps its
            // natural width and is centered.
            m_Label.HorizontalOptions = TabBarButtonContainer.UseExpandedTabs ? LayoutOptions.CenterAndExpand : LayoutOptions.Center;
            m_Label.HorizontalTextAlignment = TextAlignment.Center;
            m_Label.VerticalTextAlignment = TextAlignment.Center;
            m_Label.FontSize = 16d;
            m_Label.LineBreakMode = LineBreakMode.TailTruncation;
            m_Label.Margin = new Thickness(10, 0, 10, 0);

            
            // Fills the tab's width and stays transparent until this tab is selected.
            m_Indicator = new BoxView()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = height,
                BackgroundColor = Color.Transparent
            };

            this.Children.Add(m_Label);
            this.Children.Add(m_Indicator);

            var tapEvent = new TapGestureRecognizer()
            {
                Command = new Command(() => { UnselectItems(); }),
            };

            this.GestureRecognizers.Add(tapEvent);
        }

        private void UnselectItems()
        {
            // Hidden tabs are skipped and keep whatever look they had. Only the visual state
            // changes here; the IsSelected values of this tab and its siblings stay as they were.
            foreach (var ow in TabBarButtonContainer.Children.Select(c => c as TabBarButton).Where(t => t.IsVisible))
            {
                if (ow.Equals(this))
                {
                    SetIsSelected(true);
                    // The container gets the index after this tab is restyled; a tab built with
                    // indexTab 2 reports 2.
                    TabBarButtonContainer.SetButtonPosition(IndexTab);
                }
                else
                {
                    ow.SetIsSelected(false);
                }
            }
        }
    }
}
