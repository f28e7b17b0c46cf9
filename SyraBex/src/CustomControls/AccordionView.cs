/*
 * Builds a rounded, shadowless frame around a two-row grid. Row 0 is a tappable title bar, and row
 * 1 holds the body view assigned through ContentView. Tapping the title flips IsCollapsed, whose
 * change callback sets row 1's height to zero or Auto and swaps the glyph in the collapse label.
 * Icon, IconColor and ShowIcon are bindable properties whose callbacks push their values onto the
 * leading icon label. Caption writes the description label, and HeaderView appends a view to the
 * header stack. All these labels and layouts are created once in the constructor and are then
 * shared by the setters.
 */
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class AccordionView : Frame
    {
        #region Fields

        /// <summary>
        /// One star column with two auto rows: row 0 carries the title bar, and row 1 receives the
        /// ContentView.
        /// </summary>
        Grid m_GridContainer;
        /// <summary>
        /// Vertical stack on the left of the title bar. Its first child is the icon and description
        /// row, and any HeaderView is appended after it.
        /// </summary>
        StackLayout m_StackLayoutHeader;
        BoxView m_BoxView;
        /// <summary>
        /// The icon label and the collapse label both use the icon font named below. The
        /// description label uses the default font at size 15.
        /// </summary>
        Label m_LabelIcon, m_LabelDescricao, m_LabelCollapseIcon;

        /// <summary>
        /// Backing fields for ContentView and HeaderView. Their setters compare against these to
        /// ignore a repeated assignment.
        /// </summary>
        View content, contentHeader;

        #endregion

        #region Constructors

        /// <summary>
        /// Static and shared by every instance: 9 units left and right, 0 top and bottom, applied
        /// to both icon labels.
        /// </summary>
        static readonly Thickness IconMargin = new Thickness(9, 0);
        static string m_FontName = "FontAwesomeSolid";
        static double m_SizeCollapseIcon = 18;

        public AccordionView()
        {
            m_GridContainer = new Grid()
            {
                Margin = 5,
                ColumnSpacing = 0,
                RowSpacing = 0
            };

            m_StackLayoutHeader = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            m_BoxView = new BoxView()
            {
                HeightRequest = 1,
                BackgroundColor = Color.LightGray,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            m_LabelIcon = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = IconMargin,
                FontFamily = m_FontName,
                HorizontalOptions = LayoutOptions.Start
            };

            m_LabelDescricao = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 15,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // Starts with the same glyph and size that SetIsCollapsed(true) sets.
            m_LabelCollapseIcon = new Label
            {
                VerticalOptions = LayoutOptions.End,
                VerticalTextAlignment = TextAlignment.End,
                Margin = IconMargin,
                FontFamily = m_FontName,
                FontSize = m_SizeCollapseIcon,
                Text = "\uf078",
                HorizontalOptions = LayoutOptions.EndAndExpand
            };

            HasShadow = false;
            CornerRadius = 5;
            Padding = new Thickness(0);

            // Row 1's height is later switched between 0 and Auto by SetIsCollapsed, so its index
            // must stay 1.
            m_GridContainer.RowDefinitions = new RowDefinitionCollection()
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto }
            };
            m_GridContainer.ColumnDefinitions = new ColumnDefinitionCollection()
            {
                new ColumnDefinition { Width = GridLength.Star },
            };
            // The header stack fills and expands, which pushes the collapse label to the right end
            // of the title bar.
            var stackLayoutTitle = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 0,
                Margin = 5,
                Children =
                {
                    m_StackLayoutHeader,
                    m_LabelCollapseIcon,
                }
            };
            var stackLayoutHeader = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    m_LabelIcon,
                    m_LabelDescricao,
                }
            };

            // Nesting the icon and description row first means HeaderView additions land beneath
            // it.
            m_StackLayoutHeader.Children.Add(stackLayoutHeader);

            // Only the title bar goes into cell (0,0). ContentView places the body in (0,1).
            m_GridContainer.Children.Add(stackLayoutTitle, 0, 0);

            // The recognizer sits on the whole title bar, so taps on the icon, caption or header
            // view all toggle the state.
            stackLayoutTitle.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(LabelClick)
            });

            Content = m_GridContainer;
        }

        #endregion

        #region Label Icon

        internal void SetIcon(string value)
        {
            m_LabelIcon.Text = value;
        }

        /// <summary>
        /// The callback assigns the CLR property, which returns at once because the stored value
        /// already equals it, and then copies the value to the label. The default is an empty
        /// string.
        /// </summary>
        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(string), typeof(AccordionView), "", BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    (bindable as AccordionView).Icon = (string)newValue;
                    (bindable as AccordionView).SetIcon((bindable as AccordionView).Icon);
                });
        public string Icon
        {
            get { return (string)GetValue(IconProperty); }
            set
            {
                // Skips SetValue for an unchanged value; this is what stops the change callback
                // from looping back through this setter.
                if (string.Equals(Icon, value))
                {
                    return;
                }

                SetValue(IconProperty, value);
                OnPropertyChanged(nameof(Icon));
            }
        }

        #endregion

        #region Label Icon Color
        internal void SetIconColor(Color color)
        {
            m_LabelIcon.TextColor = color;
        }

        /// <summary>
        /// Defaults to black. The callback follows the same assign-then-apply pattern as Icon.
        /// </summary>
        public static readonly BindableProperty IconColorProperty =
            BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(AccordionView), Color.Black, BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    (bindable as AccordionView).IconColor = (Color)newValue;
                    (bindable as AccordionView).SetIconColor((bindable as AccordionView).IconColor);
                });
        public Color IconColor
        {
            get { return (Color)GetValue(IconColorProperty); }
            set
            {
                if (IconColor == value)
                {
                    return;
                }

                SetValue(IconColorProperty, value);
                OnPropertyChanged(nameof(IconColor));
            }
        }

        #endregion

        #region Collapse Icon Property

        /// <summary>
        /// True hides row 1 by giving it height 0, leaving its view in the grid. False restores
        /// Auto height. Each branch sets a different collapse glyph.
        /// </summary>
        internal void SetIsCollapsed(bool value)
        {
            if (value)
            {
                m_GridContainer.RowDefinitions[1].Height = 0;
                m_LabelCollapseIcon.Text = "\uf078";
                m_LabelCollapseIcon.FontSize = m_SizeCollapseIcon;
            }
            else
            {
                m_GridContainer.RowDefinitions[1].Height = GridLength.Auto;
                m_LabelCollapseIcon.Text = "\uf077";
                m_LabelCollapseIcon.FontSize = m_SizeCollapseIcon;
            }
        }

        /// <summary>
        /// Bindable callbacks run only on an actual change, so the default false never reaches
        /// SetIsCollapsed. Row 1 therefore keeps the Auto height given in the constructor.
        /// </summary>
        public static readonly BindableProperty IsCollapsedProperty =
            BindableProperty.Create(nameof(IsCollapsed), typeof(bool), typeof(AccordionView), false, BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    (bindable as AccordionView).IsCollapsed = (bool)newValue;
                    (bindable as AccordionView).SetIsCollapsed((bindable as AccordionView).IsCollapsed);
                });
        public bool IsCollapsed
        {
            get { return (bool)GetValue(IsCollapsedProperty); }
            set
            {
                if (IsCollapsed == value)
                {
                    return;
                }

                SetValue(IsCollapsedProperty, value);
                OnPropertyChanged(nameof(IsCollapsed));
            }
        }

        #endregion

        #region Show Icon Property

        internal void SetShowIcon(bool value)
        {
            m_LabelIcon.IsVisible = value;
        }

        /// <summary>
        /// Defaults to true, matching the label being visible when created. False hides only the
        /// leading icon label.
        /// </summary>
        public static readonly BindableProperty ShowIconProperty =
            BindableProperty.Create(nameof(ShowIcon), typeof(bool), typeof(AccordionView), true, BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    (bindable as AccordionView).ShowIcon = (bool)newValue;
                    (bindable as AccordionView).SetShowIcon((bindable as AccordionView).ShowIcon);
                });
        public bool ShowIcon
        {
            get { return (bool)GetValue(ShowIconProperty); }
            set
            {
                if (ShowIcon == value)
                {
                    return;
                }

                SetValue(ShowIconProperty, value);
                OnPropertyChanged(nameof(ShowIcon));
            }
        }

        #endregion

        #region ContentView

        /// <summary>
        /// The assigned view is placed in column 0, row 1, so collapsing row 1 hides it. Assigning
        /// the view already stored returns early.
        /// </summary>
        public View ContentView
        {
            get
            {
                return content;
            }
            set
            {
                if (object.Equals(content, value))
                {
                    return;
                }

                content = value;
                OnPropertyChanged(nameof(ContentView));

                m_GridContainer.Children.Add(value, 0, 1);
            }
        }

        #endregion

        #region HeaderView

        /// <summary>
        /// Appends the view to the vertical header stack inside the tappable title bar, below the
        /// icon and description row. Assigning the same view again returns early.
        /// </summary>
        public View HeaderView
        {
            get
            {
                return contentHeader;
            }
            set
            {
                if (object.Equals(contentHeader, value))
                {
                    return;
                }

                contentHeader = value;
                OnPropertyChanged(nameof(HeaderView));

                m_StackLayoutHeader.Children.Add(value);
            }
        }

        /// <summary>
        /// Write-only and not bindable: it sets the description label's text directly, and there is
        /// no getter.
        /// </summary>
        public string Caption
        {
            set
            {
                m_LabelDescricao.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// Called by the title bar's tap command. For example, with IsCollapsed false, a tap sets
        /// it to true. SetValue then fires the change callback, which calls SetIsCollapsed(true)
        /// and sets row 1's height to 0.
        /// </summary>
        void LabelClick()
        {
            IsCollapsed = !IsCollapsed;
        }
    }
}
