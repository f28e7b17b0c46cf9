/*
 * Builds a tappable button from a rounded PancakeView that holds a StackLayout with an icon label,
 * a text label and an optional 2-unit BoxView line. Changes to properties that affect layout
 * (ImagePosition, ImageAndTextGap, visibility, toggle state and the line settings) call
 * SetControls, which clears the stack and rebuilds its children. Changes to font, colour, text and
 * icon values are written straight onto the matching inner label instead. A tap runs an optional
 * scale animation around PerformHyperLinkLabelTap, which raises ButtonImageTapped and then runs
 * Command with CommandParameter. The two gradient colours refill BackgroundGradientStops, drawn
 * from the bottom edge to the top.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using PanCake = Xamarin.Forms.PancakeView.PancakeView;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// Composite button whose look is set entirely through bindable properties; the inner views are
    /// private and only reachable through those properties.
    /// </summary>
    public class ImageButton : PanCake
    {
        /// <summary>
        /// Raised on every tap before Command runs; the event args carry CommandParameter as the
        /// item and null as the group.
        /// </summary>
        public event EventHandler<ItemTappedEventArgs> ButtonImageTapped;

        /// <summary>
        /// Coloured bar shown next to the content when ToggledLinePosition is not None; SetControls
        /// sizes it, colours it and places it in the stack.
        /// </summary>
        private BoxView m_ToggledLine;

        /// <summary>
        /// Shows Text, or Placeholder while Text is empty, in the button's font settings.
        /// </summary>
        private Label m_Label;
        /// <summary>
        /// Shows the Icon string, so a glyph font set through IconFontFamily can draw a symbol.
        /// </summary>
        private Label m_Icon;
        /// <summary>
        /// Single content view of the button; SetControls refills it, so its children are never
        /// added anywhere else.
        /// </summary>
        private StackLayout m_Stack;

        public ImageButton()
        {
            // Fixed look that no bindable property here overrides: small rounded corners, no
            // shadow and no outer padding, so the stack's own padding sets the inner spacing.
            CornerRadius = 3;
            VerticalOptions = LayoutOptions.Center;
            HasShadow = false;
            Padding = new Thickness(0);
            // The horizontal orientation and padding set here are only starting values;
            // SetControls changes the orientation for every image position and replaces the
            // padding whenever a toggle line is shown.
            m_Stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(16, 5, 10, 5),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            // TextColor and FontAttributes still hold their defaults here (Black and None),
            // because bindings are applied only after construction; later values arrive through
            // SetTextColor and SetFontAttributes.
            m_Label = new Label
            {
                TextColor = TextColor,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes,
            };

            // IconColor is read the same way, so the icon starts Black until the IconColor
            // callback calls SetIconColor.
            m_Icon = new Label
            {
                Text = "",
                TextColor = IconColor,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            // The red colour is only a starting value; SetControls always sets the line to
            // ToggledLineColor or Transparent before it is shown.
            m_ToggledLine = new BoxView
            {
                BackgroundColor = Color.Red,
                CornerRadius = 0,
            };

            // The recognizer sits on the PancakeView itself, so a tap anywhere inside the rounded
            // area, including padding, counts.
            GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(async () =>
                {
                    // With AnimateOnClick off, none of the awaits run and the tap is handled at
                    // once with no delay.
                    if (AnimateOnClick)
                    {
                        // With no toggle line the whole button shrinks to 90% over 65 ms; with a
                        // line only the icon shrinks, so the line and the overall frame stay
                        // still.
                        if (ToggledLinePosition == ToggledLinePosition.None) await this.ScaleTo(0.9, 65, Easing.CubicInOut);
                        else await m_Icon.ScaleTo(0.9, 65, Easing.CubicInOut);
                    }

                    // The tap is performed while the view is still scaled down, so handlers and
                    // the command run before the release animation starts.
                    PerformHyperLinkLabelTap(CommandParameter);

                    // Holds the pressed look for 200 ms; combined with both 65 ms animations one
                    // animated tap takes about 330 ms.
                    if (AnimateOnClick) await Task.Delay(200);

                    if (AnimateOnClick)
                    {
                        // Restores scale 1 on the same view that was shrunk, picked by reading
                        // ToggledLinePosition again; if that property changes during the delay,
                        // the other view is the one restored.
                        if (ToggledLinePosition == ToggledLinePosition.None) await this.ScaleTo(1, 65, Easing.CubicInOut);
                        else await m_Icon.ScaleTo(1, 65, Easing.CubicInOut);
                    }
                })
            });

            // Start point (0,1) is the bottom edge and end point (0,0) the top, so
            // StartGradientColor is drawn at the bottom and EndGradientColor at the top.
            BackgroundGradientStartPoint = new Point(0, 1);
            BackgroundGradientEndPoint = new Point(0, 0);

            // Builds the first layout from the defaults: icon on the left, text after it, no
            // toggle line.
            SetControls();
        }

        #region Public Members

        /// <summary>
        /// Raises the event first and then runs Command only if CanExecute returns true for the
        /// same item; the tap gesture passes CommandParameter, and internal callers can pass any
        /// item.
        /// </summary>
        internal void PerformHyperLinkLabelTap(object item)
        {
            ButtonImageTapped?.Invoke(this, new ItemTappedEventArgs(null, item));

            // Command is read into a local once, so the CanExecute check and the Execute call work
            // on the same instance.
            ICommand cmd = Command;
            if (cmd != null && cmd.CanExecute(item)) cmd.Execute(item);
        }

        #endregion

        #region Operations

        /// <summary>
        /// Rebuilds the stack's children from the current ImagePosition, ImageAndTextGap,
        /// visibility and toggle-line settings, and then sets the stack as the button's content
        /// again. Every layout property callback calls it, so one change triggers one full rebuild.
        /// </summary>
        public void SetControls()
        {
            // Returns without doing anything if any inner view is missing, so a call that comes
            // before the views exist has no effect.
            if (m_Stack == null || m_Label == null || m_Icon == null) return;

            // Clearing first makes repeated calls safe: each run adds the icon, the label and the
            // line again from an empty stack, so no child ends up twice.
            m_Stack.Children.Clear();
            // Child index at which the toggle line is inserted: 0 puts it before both views and 2
            // puts it after both.
            int addIndex = 0;

            // Hidden views stay in the stack and keep their place in the order, so the line's
            // insertion index is still valid.
            m_Icon.IsVisible = IsIconVisible;
            m_Label.IsVisible = IsTextVisible;

            Thickness toggledLineMargin;

            // Only sets the bar's thickness; for None nothing changes here, and the bar is not
            // added to the stack further down.
            switch (ToggledLinePosition)
            {
                case ToggledLinePosition.Top:
                case ToggledLinePosition.Bottom:
                    // Top and Bottom lines are 2 units tall.
                    m_ToggledLine.HeightRequest = 2;
                    m_ToggledLine.VerticalOptions = LayoutOptions.FillAndExpand;
                    break;
                case ToggledLinePosition.Left:
                case ToggledLinePosition.Right:
                    // Left and Right lines are 2 units wide.
                    m_ToggledLine.WidthRequest = 2;
                    m_ToggledLine.HorizontalOptions = LayoutOptions.FillAndExpand;
                    break;
            }

            // Picks the stack orientation, the order of the icon and the label, the side where the
            // line goes (addIndex) and which side of the line gets the gap. The line's placement
            // follows ImagePosition, not ToggledLinePosition: the line sits before the icon when
            // the icon leads and after it when the icon trails.
            switch (ImagePosition)
            {
                // Icon stacked above the text; the line goes at index 0, above the icon, and its
                // bottom margin of ToggledLineGapSize (10 by default) separates it from the icon.
                case ImagePosition.Top:
                    m_Label.HorizontalTextAlignment = TextAlignment.Center;
                    m_Label.HorizontalOptions = LayoutOptions.CenterAndExpand;
                    m_Icon.Margin = new Thickness(0, 0, 0, 2);
                    m_Icon.HorizontalOptions = LayoutOptions.Center;
                    m_Icon.HorizontalTextAlignment = TextAlignment.Center;
                    m_Stack.Orientation = StackOrientation.Vertical;
                    m_Stack.Children.Add(m_Icon);
                    m_Stack.Children.Add(m_Label);
                    addIndex = 0;
                    toggledLineMargin = new Thickness(0, 0, 0, ToggledLineGapSize);
                    break;
                // Text above the icon; the line is inserted at index 2, below the icon, with the
                // gap as its top margin.
                case ImagePosition.Bottom:
                    m_Label.HorizontalTextAlignment = TextAlignment.Center;
                    m_Label.HorizontalOptions = LayoutOptions.CenterAndExpand;
                    m_Icon.Margin = new Thickness(0, 2, 0, 0);
                    m_Icon.HorizontalTextAlignment = TextAlignment.Center;
                    m_Stack.Orientation = StackOrientation.Vertical;
                    m_Stack.Children.Add(m_Label);
                    m_Stack.Children.Add(m_Icon);
                    addIndex = 2;
                    toggledLineMargin = new Thickness(0, ToggledLineGapSize, 0, 0);
                    break;
                // Icon to the left of the text. When ImageAndTextGap is None the stack fills the
                // width, the icon sits at the start and the label is pushed to the end; any other
                // value centres the stack and both views as one group.
                case ImagePosition.Left:
                    m_Label.HorizontalTextAlignment = ImageAndTextGap == ImageAndTextGap.None ? TextAlignment.End : TextAlignment.Center;
                    m_Label.HorizontalOptions = ImageAndTextGap == ImageAndTextGap.None ? LayoutOptions.EndAndExpand : LayoutOptions.Center;
                    m_Label.VerticalOptions = LayoutOptions.Center;
                    m_Icon.Margin = new Thickness(0, 0, 5, 0);
                    m_Icon.HorizontalOptions = ImageAndTextGap == ImageAndTextGap.None ? LayoutOptions.Start : LayoutOptions.Center;
                    m_Icon.VerticalOptions = LayoutOptions.Center;
                    m_Stack.Orientation = StackOrientation.Horizontal;
                    m_Stack.HorizontalOptions = ImageAndTextGap == ImageAndTextGap.None ? LayoutOptions.FillAndExpand : LayoutOptions.Center;
                    m_Stack.Children.Add(m_Icon);
                    m_Stack.Children.Add(m_Label);
                    addIndex = 0;
                    // Example: with the default gap of 10, the children become [line, icon, label]
                    // and the line's right margin of 10 sits between it and the icon.
                    toggledLineMargin = new Thickness(0, 0, ToggledLineGapSize, 0);
                    break;
                // Text first and icon at the end; this case does not read ImageAndTextGap, so the
                // text always starts at the left and the icon sits at the right.
                case ImagePosition.Right:
                    m_Label.HorizontalTextAlignment = TextAlignment.Start;
                    m_Label.HorizontalOptions = LayoutOptions.StartAndExpand;
                    m_Label.VerticalOptions = LayoutOptions.Center;
                    m_Icon.Margin = new Thickness(5, 0, 0, 0);
                    m_Icon.HorizontalOptions = LayoutOptions.End;
                    m_Icon.VerticalOptions = LayoutOptions.Center;
                    m_Stack.Orientation = StackOrientation.Horizontal;
                    m_Stack.Children.Add(m_Label);
                    m_Stack.Children.Add(m_Icon);
                    addIndex = 2;
                    toggledLineMargin = new Thickness(ToggledLineGapSize, 0, 0, 0);
                    break;
                default:
                    // Reached only for an ImagePosition value outside the four handled cases; the
                    // exception leaves the stack cleared.
                    throw new Exception("Button alingment not recognized!");
            }

            // When the line is None the bar is not added, and the stack keeps whatever padding it
            // had before.
            if (ToggledLinePosition != ToggledLinePosition.None)
            {
                m_ToggledLine.Margin = toggledLineMargin;
                // Only the radius for the chosen position is 5 and the other three are 0; for
                // example, Top gives topRadius 5.
                double topRadius = ToggledLinePosition == ToggledLinePosition.Top ? 5 : 0;
                double bottomRadius = ToggledLinePosition == ToggledLinePosition.Bottom ? 5 : 0;
                double rightRadius = ToggledLinePosition == ToggledLinePosition.Right ? 5 : 0;
                double leftRadius = ToggledLinePosition == ToggledLinePosition.Left ? 5 : 0;
                // Thickness takes left, top, right and bottom in that order, so the values land as
                // follows: Top gives a bottom padding of 5, Bottom a top padding of 5, Left a
                // right padding of 5 and Right a left padding of 5. This replaces the
                // constructor's 16,5,10,5 padding.
                m_Stack.Padding = new Thickness(rightRadius, bottomRadius, leftRadius, topRadius);
                // The bar is always added once a position is set, and untoggled it is only
                // transparent, so switching IsToggled recolours it without moving the icon or the
                // text.
                m_ToggledLine.BackgroundColor = IsToggled ? ToggledLineColor : Color.Transparent;
                m_Stack.Children.Insert(addIndex, m_ToggledLine);
            }

            // Setting the content again after the rebuild applies the updated stack as the
            // button's only child.
            base.Content = m_Stack;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Default Far; every value other than None centres the icon and the text in the Left
        /// layout. The callback stores the value and then rebuilds the layout.
        /// </summary>
        public static BindableProperty ImageAndTextGapProperty = BindableProperty.Create(nameof(ImageAndTextGap), typeof(ImageAndTextGap), typeof(ImageButton), ImageAndTextGap.Far, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).ImageAndTextGap = (ImageAndTextGap)newValue;
            (bindable as ImageButton).SetControls();
        });
        /// <summary>
        /// The pattern below is the same for every property in this class: the getter reads the
        /// bindable value, and the setter skips equal values, stores the new one and raises
        /// PropertyChanged. When a callback assigns newValue back to the property, GetValue already
        /// returns that value, so the setter returns at its first check.
        /// </summary>
        public ImageAndTextGap ImageAndTextGap
        {
            get { return (ImageAndTextGap)GetValue(ImageAndTextGapProperty); }
            set
            {
                if (ImageAndTextGap == value) return;
                SetValue(ImageAndTextGapProperty, value);
                OnPropertyChanged(nameof(ImageAndTextGap));
            }
        }

        /// <summary>
        /// Default true; turning it off hides the text label but keeps its place in the stack.
        /// </summary>
        public static BindableProperty IsTextVisibleProperty = BindableProperty.Create(nameof(IsTextVisible), typeof(bool), typeof(ImageButton), true, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).IsTextVisible = (bool)newValue;
            (bindable as ImageButton).SetControls();
        });
        public bool IsTextVisible
        {
            get { return (bool)GetValue(IsTextVisibleProperty); }
            set
            {
                if (IsTextVisible == value) return;
                SetValue(IsTextVisibleProperty, value);
                OnPropertyChanged(nameof(IsTextVisible));
            }
        }

        /// <summary>
        /// Default true; turning it off hides the icon label in the same way.
        /// </summary>
        public static BindableProperty IsIconVisibleProperty = BindableProperty.Create(nameof(IsIconVisible), typeof(bool), typeof(ImageButton), true, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).IsIconVisible = (bool)newValue;
            (bindable as ImageButton).SetControls();
        });
        public bool IsIconVisible
        {
            get { return (bool)GetValue(IsIconVisibleProperty); }
            set
            {
                if (IsIconVisible == value) return;
                SetValue(IsIconVisibleProperty, value);
                OnPropertyChanged(nameof(IsIconVisible));
            }
        }

        /// <summary>
        /// Default false; it decides only the line's colour (ToggledLineColor or Transparent), and
        /// a rebuild applies it.
        /// </summary>
        public static BindableProperty IsToggledProperty = BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(ImageButton), false, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).IsToggled = (bool)newValue;
            (bindable as ImageButton).SetControls();
        });
        public bool IsToggled
        {
            get { return (bool)GetValue(IsToggledProperty); }
            set
            {
                if (IsToggled == value) return;
                SetValue(IsToggledProperty, value);
                OnPropertyChanged(nameof(IsToggled));
            }
        }

        /// <summary>
        /// Rotation around the X axis, applied straight to the icon without a rebuild; default 0.
        /// </summary>
        public static BindableProperty IconRotationXProperty = BindableProperty.Create(nameof(IconRotationX), typeof(double), typeof(ImageButton), 0d, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).IconRotationX = (double)newValue;
            (bindable as ImageButton).SetIconRotationX((bindable as ImageButton).IconRotationX);
        });
        internal void SetIconRotationX(double value)
        {
            m_Icon.RotationX = value;
        }
        public double IconRotationX
        {
            get { return (double)GetValue(IconRotationXProperty); }
            set
            {
                if (IconRotationX == value) return;
                SetValue(IconRotationXProperty, value);
                OnPropertyChanged(nameof(IconRotationX));
            }
        }

        /// <summary>
        /// Rotation around the Y axis, applied straight to the icon without a rebuild; default 0.
        /// </summary>
        public static BindableProperty IconRotationYProperty = BindableProperty.Create(nameof(IconRotationY), typeof(double), typeof(ImageButton), 0d, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).IconRotationY = (double)newValue;
            (bindable as ImageButton).SetIconRotationY((bindable as ImageButton).IconRotationY);
        });
        internal void SetIconRotationY(double value)
        {
            m_Icon.RotationY = value;
        }
        public double IconRotationY
        {
            get { return (double)GetValue(IconRotationYProperty); }
            set
            {
                if (IconRotationY == value) return;
                SetValue(IconRotationYProperty, value);
                OnPropertyChanged(nameof(IconRotationY));
            }
        }

        /// <summary>
        /// Space in units between the toggle line and the content, default 10; it becomes the
        /// line's margin on the side that faces the icon.
        /// </summary>
        public static readonly BindableProperty ToggledLineGapSizeProperty = BindableProperty.Create(nameof(ToggledLineGapSize), typeof(double), typeof(ImageButton), 10d, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).ToggledLineGapSize = (double)newValue;
            (bindable as ImageButton).SetControls();
        });
        public double ToggledLineGapSize
        {
            get { return (double)GetValue(ToggledLineGapSizeProperty); }
            set
            {
                if (ToggledLineGapSize == value) return;
                SetValue(ToggledLineGapSizeProperty, value);
                OnPropertyChanged(nameof(ToggledLineGapSize));
            }
        }

        /// <summary>
        /// Default None, which leaves the line out of the layout. It also decides whether a tap
        /// animation scales the whole button (None) or only the icon (any other value).
        /// </summary>
        public static BindableProperty ToggledLinePositionProperty = BindableProperty.Create(nameof(ToggledLinePosition), typeof(ToggledLinePosition), typeof(ImageButton), ToggledLinePosition.None, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).ToggledLinePosition = (ToggledLinePosition)newValue;
            (bindable as ImageButton).SetControls();
        });
        public ToggledLinePosition ToggledLinePosition
        {
            get { return (ToggledLinePosition)GetValue(ToggledLinePositionProperty); }
            set
            {
                if (ToggledLinePosition == value) return;
                SetValue(ToggledLinePositionProperty, value);
                OnPropertyChanged(nameof(ToggledLinePosition));
            }
        }

        /// <summary>
        /// Integer with default 0; its callback only stores the value and starts no rebuild.
        /// </summary>
        public static readonly BindableProperty ToggledLineIndexProperty = BindableProperty.Create(nameof(ToggledLineIndex), typeof(int), typeof(ImageButton), 0, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).ToggledLineIndex = (int)newValue;
        });
        public int ToggledLineIndex
        {
            get { return (int)GetValue(ToggledLineIndexProperty); }
            set
            {
                if (ToggledLineIndex == value) return;
                SetValue(ToggledLineIndexProperty, value);
                OnPropertyChanged(nameof(ToggledLineIndex));
            }
        }

        /// <summary>
        /// Colour of the line while IsToggled is true, default Black; a change rebuilds the layout
        /// so the bar is recoloured.
        /// </summary>
        public static readonly BindableProperty ToggledLineColorProperty = BindableProperty.Create(nameof(ToggledLineColor), typeof(Color), typeof(ImageButton), Color.Black, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).ToggledLineColor = (Color)newValue;
            (bindable as ImageButton).SetControls();
        });
        public Color ToggledLineColor
        {
            get { return (Color)GetValue(ToggledLineColorProperty); }
            set
            {
                if (ToggledLineColor == value) return;
                SetValue(ToggledLineColorProperty, value);
                OnPropertyChanged(nameof(ToggledLineColor));
            }
        }

        /// <summary>
        /// Default Left, which matches the starting horizontal layout.
        /// </summary>
        public static BindableProperty ImagePositionProperty = BindableProperty.Create(nameof(ImagePosition), typeof(ImagePosition), typeof(ImageButton), ImagePosition.Left, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).ImagePosition = (ImagePosition)newValue;
            (bindable as ImageButton).SetControls();
        });
        public ImagePosition ImagePosition
        {
            get { return (ImagePosition)GetValue(ImagePositionProperty); }
            set
            {
                if (ImagePosition == value) return;
                SetValue(ImagePositionProperty, value);
                OnPropertyChanged(nameof(ImagePosition));
            }
        }

        /// <summary>
        /// Default Black, written straight onto the icon label's TextColor.
        /// </summary>
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(ImageButton), Color.Black, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).IconColor = (Color)newValue;
            (bindable as ImageButton).SetIconColor((bindable as ImageButton).IconColor);
        });
        internal void SetIconColor(Color color)
        {
            m_Icon.TextColor = color;
        }
        public Color IconColor
        {
            get { return (Color)GetValue(IconColorProperty); }
            set
            {
                if (IconColor == value) return;
                SetValue(IconColorProperty, value);
                OnPropertyChanged(nameof(IconColor));
            }
        }

        /// <summary>
        /// Default Black. The callback writes it straight onto the label, without the placeholder
        /// check; the placeholder check runs again when Text, Placeholder or PlaceholderColor
        /// changes.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ImageButton), Color.Black, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).TextColor = (Color)newValue;
            (bindable as ImageButton).SetTextColor((bindable as ImageButton).TextColor);
        });
        internal void SetTextColor(Color color)
        {
            m_Label.TextColor = color;
        }
        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set
            {
                if (TextColor == value) return;
                SetValue(TextColorProperty, value);
                OnPropertyChanged(nameof(TextColor));
            }
        }

        /// <summary>
        /// Shown in place of Text while Text is empty. A change redraws the label through
        /// SetTextOrPlaceholder using the current Text.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(ImageButton), "", BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).Placeholder = (string)newValue;
            (bindable as ImageButton).SetPlaceholder((bindable as ImageButton).Placeholder);
        });
        internal void SetPlaceholder(string value)
        {
            SetTextOrPlaceholder(Text, value);
        }
        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set
            {
                if (string.Equals(Placeholder, value, StringComparison.Ordinal)) return;
                SetValue(PlaceholderProperty, value);
                OnPropertyChanged(nameof(Placeholder));
            }
        }

        /// <summary>
        /// Default LightGray; it is used as the label colour only while Text is empty.
        /// </summary>
        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(ImageButton), Color.LightGray, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).PlaceholderColor = (Color)newValue;
            (bindable as ImageButton).SetPlaceholderColor((bindable as ImageButton).PlaceholderColor);
        });
        internal void SetPlaceholderColor(Color color)
        {
            SetTextColorOrPlaceholderColor();
        }
        public Color PlaceholderColor
        {
            get { return (Color)GetValue(PlaceholderColorProperty); }
            set
            {
                if (PlaceholderColor == value) return;
                SetValue(PlaceholderColorProperty, value);
                OnPropertyChanged(nameof(PlaceholderColor));
            }
        }

        /// <summary>
        /// Picks the displayed string (Text if it is not empty, otherwise the placeholder) and then
        /// the matching colour, so the string and its colour always change together.
        /// </summary>
        private void SetTextOrPlaceholder(string text, string placeholder)
        {
            m_Label.Text = text.IsNullOrEmpty() ? placeholder : text;
            SetTextColorOrPlaceholderColor();
        }

        /// <summary>
        /// Tests the Text property, not the string that is shown, so the colour follows whether
        /// real text has been set.
        /// </summary>
        private void SetTextColorOrPlaceholderColor()
        {
            m_Label.TextColor = Text.IsNullOrEmpty() ? PlaceholderColor : TextColor;
        }

        /// <summary>
        /// Written straight onto the label's FormattedText, separately from the Text and
        /// placeholder logic.
        /// </summary>
        public static readonly BindableProperty FormattedTextProperty = BindableProperty.Create(nameof(FormattedText), typeof(FormattedString), typeof(ImageButton), null, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).FormattedText = (FormattedString)newValue;
            (bindable as ImageButton).SetFormattedText((bindable as ImageButton).FormattedText);
        });
        internal void SetFormattedText(FormattedString value)
        {
            m_Label.FormattedText = value;
        }
        public FormattedString FormattedText
        {
            get { return (FormattedString)GetValue(FormattedTextProperty); }
            set
            {
                if (Equals(FormattedText, value)) return;
                SetValue(FormattedTextProperty, value);
                OnPropertyChanged(nameof(FormattedText));
            }
        }

        /// <summary>
        /// Every change redraws the label text and colour, choosing between Text and Placeholder.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ImageButton), "", BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).Text = (string)newValue;
            (bindable as ImageButton).SetText((bindable as ImageButton).Text);
        });
        internal void SetText(string value)
        {
            SetTextOrPlaceholder(value, Placeholder);
        }
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // Uses ordinal string comparison, so a value that differs only in case still
                // counts as a change.
                if (string.Equals(Text, value, StringComparison.Ordinal)) return;
                SetValue(TextProperty, value);
                OnPropertyChanged(nameof(Text));
            }
        }

        /// <summary>
        /// Has no change callback; the tap handler reads it on each tap, so a new value applies
        /// from the next tap.
        /// </summary>
        public static readonly BindableProperty AnimateOnClickProperty = BindableProperty.Create(nameof(AnimateOnClick), typeof(bool), typeof(ImageButton), false);
        public bool AnimateOnClick
        {
            get { return (bool)GetValue(AnimateOnClickProperty); }
            set
            {
                if (AnimateOnClick == value) return;
                SetValue(AnimateOnClickProperty, value);
                OnPropertyChanged(nameof(AnimateOnClick));
            }
        }

        /// <summary>
        /// Text of the icon label, usually a glyph from the font set in IconFontFamily; default
        /// empty.
        /// </summary>
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(ImageButton), "", BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).Icon = (string)newValue;
            (bindable as ImageButton).SetIcon((bindable as ImageButton).Icon);
        });
        internal void SetIcon(string value)
        {
            m_Icon.Text = value;
        }
        public string Icon
        {
            get { return (string)GetValue(IconProperty); }
            set
            {
                if (string.Equals(Icon, value, StringComparison.Ordinal)) return;
                SetValue(IconProperty, value);
                OnPropertyChanged(nameof(Icon));
            }
        }

        /// <summary>
        /// Font of the icon label only; the text label uses FontFamily.
        /// </summary>
        public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(nameof(IconFontFamily), typeof(string), typeof(ImageButton), "", BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).IconFontFamily = (string)newValue;
            (bindable as ImageButton).SetIconFontFamily((bindable as ImageButton).IconFontFamily);
        });
        internal void SetIconFontFamily(string value)
        {
            m_Icon.FontFamily = value;
        }
        public string IconFontFamily
        {
            get { return (string)GetValue(IconFontFamilyProperty); }
            set
            {
                if (string.Equals(IconFontFamily, value, StringComparison.Ordinal)) return;
                SetValue(IconFontFamilyProperty, value);
                OnPropertyChanged(nameof(IconFontFamily));
            }
        }

        /// <summary>
        /// Font of the text label only.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(ImageButton), "", BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).FontFamily = (string)newValue;
            (bindable as ImageButton).SetFontFamily((bindable as ImageButton).FontFamily);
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
                if (string.Equals(FontFamily, value, StringComparison.Ordinal)) return;
                SetValue(FontFamilyProperty, value);
                OnPropertyChanged(nameof(FontFamily));
            }
        }

        /// <summary>
        /// Default 14, applied straight to the text label.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(ImageButton), 14d, BindingMode.OneWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).FontSize = (double)newValue;
            (bindable as ImageButton).SetFontSize((bindable as ImageButton).FontSize);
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
                if (FontSize == value) return;
                SetValue(FontSizeProperty, value);
                OnPropertyChanged(nameof(FontSize));
            }
        }

        /// <summary>
        /// Default 14, applied straight to the icon label; its default binding mode is TwoWay.
        /// </summary>
        public static readonly BindableProperty IconFontSizeProperty = BindableProperty.Create(nameof(IconFontSize), typeof(double), typeof(ImageButton), 14d, BindingMode.TwoWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).IconFontSize = (double)newValue;
            (bindable as ImageButton).SetIconFontSize((bindable as ImageButton).IconFontSize);
        });
        internal void SetIconFontSize(double value)
        {
            m_Icon.FontSize = value;
        }
        public double IconFontSize
        {
            get { return (double)GetValue(IconFontSizeProperty); }
            set
            {
                if (IconFontSize == value) return;
                SetValue(IconFontSizeProperty, value);
                OnPropertyChanged(nameof(IconFontSize));
            }
        }

        /// <summary>
        /// Applied straight to the text label; its default binding mode is TwoWay.
        /// </summary>
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(ImageButton), FontAttributes.None, BindingMode.TwoWay, null, (BindableObject bindable, object oldValue, object newValue) =>
        {
            (bindable as ImageButton).FontAttributes = (FontAttributes)newValue;
            (bindable as ImageButton).SetFontAttributes((bindable as ImageButton).FontAttributes);
        });
        internal void SetFontAttributes(FontAttributes value)
        {
            m_Label.FontAttributes = value;
        }
        public FontAttributes FontAttributes
        {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set
            {
                if (FontAttributes == value) return;
                SetValue(FontAttributesProperty, value);
                OnPropertyChanged(nameof(FontAttributes));
            }
        }

        #region Command Property

        /// <summary>
        /// Run by PerformHyperLinkLabelTap after ButtonImageTapped, and only when CanExecute
        /// returns true; the default binding mode is TwoWay.
        /// </summary>
        public static BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ImageButton), null, BindingMode.TwoWay, null, (bindable, oldValue, newValue) => { ((ImageButton)bindable).Command = (ICommand)newValue; });
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set
            {
                if (Equals(Command, value)) return;
                SetValue(CommandProperty, value);
                OnPropertyChanged(nameof(Command));
            }
        }

        #endregion

        #region Command Parameter

        /// <summary>
        /// The item passed to the event args, to CanExecute and to Execute on every tap; default
        /// null.
        /// </summary>
        public static BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ImageButton), null, BindingMode.TwoWay, null, (bindable, oldValue, newValue) => { ((ImageButton)bindable).CommandParameter = newValue; });

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set
            {
                if (Equals(CommandParameter, value)) return;
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
        }

        #endregion

        /// <summary>
        /// Colour at the bottom of the background gradient, default White. The stops are rebuilt
        /// only when this colour or EndGradientColor changes.
        /// </summary>
        public static readonly BindableProperty StartGradientColorProperty = BindableProperty.Create(nameof(StartGradientColor), typeof(Color), typeof(ImageButton), Color.White, BindingMode.TwoWay, null, OnStartGradientColorPropertyPropertyChanged);
        private static void OnStartGradientColorPropertyPropertyChanged(BindableObject bindable, object oldValue, object newValue) { if (bindable is ImageButton) ((ImageButton)bindable).SetGradientBackground(); }
        public Color StartGradientColor
        {
            get { return (Color)GetValue(StartGradientColorProperty); }
            set
            {
                if (StartGradientColor == value) return;
                SetValue(StartGradientColorProperty, value);
                OnPropertyChanged(nameof(StartGradientColor));
            }
        }

        public static readonly BindableProperty EndGradientColorProperty = BindableProperty.Create(nameof(EndGradientColor), typeof(Color), typeof(ImageButton), Color.LightGray, BindingMode.TwoWay, null, OnEndGradientColorPropertyChanged);
        private static void OnEndGradientColorPropertyChanged(BindableObject bindable, object oldValue, object newValue) { if (bindable is ImageButton) ((ImageButton)bindable).SetGradientBackground(); }
        /// <summary>
        /// Creates the stop collection if it is missing, then replaces its contents with exactly
        /// two stops: the start colour at offset 0 and the end colour at offset 1. Exceptions
        /// thrown while doing so are swallowed, so the gradient is left as it was.
        /// </summary>
        private void SetGradientBackground()
        {
            try
            {
                if (BackgroundGradientStops == null) BackgroundGradientStops = new GradientStopCollection();
                GradientStop startGradientStop = new GradientStop() { Color = StartGradientColor, Offset = 0 };
                GradientStop endGradientStop = new GradientStop() { Color = EndGradientColor, Offset = 1 };

                // Clearing before adding keeps the collection at two stops no matter how often
                // either colour changes.
                BackgroundGradientStops.Clear();
                BackgroundGradientStops.Add(startGradientStop);
                BackgroundGradientStops.Add(endGradientStop);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Colour at the top of the background gradient, default LightGray.
        /// </summary>
        public Color EndGradientColor
        {
            get { return (Color)GetValue(EndGradientColorProperty); }
            set
            {
                if (EndGradientColor == value) return;
                SetValue(EndGradientColorProperty, value);
                OnPropertyChanged(nameof(EndGradientColor));
            }
        }
        #endregion
    }
}
