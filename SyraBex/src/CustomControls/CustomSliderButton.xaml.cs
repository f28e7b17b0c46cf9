/*
 * Wraps a carousel from the XAML layout with back and next tap targets so a user can step through
 * a bound item collection one item at a time. The constructor hooks the carousel's position event.
 * Each position change runs the bound command with the carousel's current item, re-evaluates which
 * arrow buttons show, and turns on scroll animation once the last item is reached. The tap
 * handlers move the carousel's own Position by one, which in turn raises that event. Button
 * visibility and tap limits read the carousel's position rather than this control's Position
 * property.
 */
using System;
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.CustomControls {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomSliderButton : ContentView {

        #region ItemSource Properties

        /// <summary>
        /// The bindable properties in this region default to null with two-way binding unless a
        /// binding names a mode. XAML bindings write through these fields with SetValue and never
        /// call the CLR setters further down.
        /// </summary>
        public static readonly BindableProperty SliderDataTemplateProperty =
            BindableProperty.Create(nameof(SliderDataTemplate), typeof(DataTemplate), typeof(CustomSliderButton), null, BindingMode.TwoWay);

        public static readonly BindableProperty ItemSourceProperty =
            BindableProperty.Create(
                nameof(ItemSource),
                typeof(IEnumerable),
                typeof(CustomSliderButton),
                null,
                BindingMode.TwoWay);

        public static readonly BindableProperty PositionChangedCommandProperty =
            BindableProperty.Create(
                nameof(PositionChangedCommand),
                typeof(ICommand),
                typeof(CustomSliderButton),
                null,
                BindingMode.TwoWay);

        public static readonly BindableProperty PositionChangedCommandParameterProperty =
            BindableProperty.Create(
                nameof(PositionChangedCommandParameter),
                typeof(object),
                typeof(CustomSliderButton),
                null,
                BindingMode.TwoWay);

        #endregion

        #region Position Properties
        /// <summary>
        /// Defaults to 0 and binds one-way. The tap handlers and button checks work on
        /// carouselView.Position, not on this value.
        /// </summary>
        public static readonly BindableProperty PositionProperty =
           BindableProperty.Create(
               nameof(Position),
               typeof(int),
               typeof(CustomSliderButton),
               0,
               BindingMode.OneWay);

        #endregion

        #region CurrentItem Properties
        public static readonly BindableProperty CurrentItemProperty =
          BindableProperty.Create(
              nameof(CurrentItem),
              typeof(object),
              typeof(CustomSliderButton),
              defaultValue: null,
              defaultBindingMode: BindingMode.OneWay,
              propertyChanged: OnCurrentItemPropertyChanged);

        private static void OnCurrentItemPropertyChanged(BindableObject bindable, object oldValue, object newValue) {
            var thisObject = bindable as CustomSliderButton;
            if (thisObject == null)
                return;
        }

        #endregion

        
        public CustomSliderButton() {
            // InitializeComponent creates carouselView, backButton and nextButton from the XAML,
            // so it has to run before the subscriptions below or carouselView would be null.
            InitializeComponent();
            this.carouselView.PositionChanged += CarouselView_PositionChanged;
            this.carouselView.CurrentItemChanged += CarouselView_CurrentItemChanged;
        }

        private void CarouselView_CurrentItemChanged(object sender, CurrentItemChangedEventArgs e) {
            
        }

        private void CarouselView_PositionChanged(object sender, PositionChangedEventArgs e) {
            // The command receives the carousel's current item as its argument, and is skipped
            // while either the command or the current item is null.
            if (PositionChangedCommand != null && carouselView.CurrentItem != null)
                PositionChangedCommand.Execute(carouselView.CurrentItem);

            HandleButtonsVisibility();

            // ItemSourceCount - 1 is the last index, so with 4 items reaching position 3 switches
            // animation on. This class never switches it back off.
            if (e.CurrentPosition == ItemSourceCount - 1 && !carouselView.IsScrollAnimated)
                carouselView.IsScrollAnimated = true;
        }

        private void HandleButtonsVisibility() {
            // With 3 items, position 0 hides back and shows next, position 1 shows both, and
            // position 2 shows back and hides next. A null ItemSource always hides next.
            backButton.IsVisible = carouselView.Position > 0;
            nextButton.IsVisible = ItemSource != null && carouselView.Position != ItemSourceCount - 1;
        }

        public DataTemplate SliderDataTemplate {
            get => (DataTemplate)GetValue(SliderDataTemplateProperty);
            set {
                // The equality guard skips redundant writes and change notifications. The other
                // setters use the same guard.
                if (Equals(this.SliderDataTemplate, value))
                    return;

                SetValue(SliderDataTemplateProperty, value);
                OnPropertyChanged(nameof(SliderDataTemplate));
            }
        }

        public IEnumerable ItemSource {
            get => (IEnumerable)GetValue(ItemSourceProperty);
            set {
                if (Equals(ItemSource, value))
                    return;

                SetValue(ItemSourceProperty, value);
                // ItemSourceCount is computed rather than stored, so its change is announced here
                // alongside ItemSource. This only happens when code assigns the property, since
                // bindings go through SetValue directly.
                OnPropertyChanged(nameof(ItemSourceCount));
                OnPropertyChanged(nameof(ItemSource));
            }
        }

        /// <summary>
        /// A null ItemSource yields 0 through the null-conditional and the ?? fallback.
        /// </summary>
        public int ItemSourceCount => ((ICollection)ItemSource)?.Count ?? 0;


        public ICommand PositionChangedCommand {
            get => (ICommand)GetValue(PositionChangedCommandProperty);
            set {
                if (Equals(PositionChangedCommand, value))
                    return;

                SetValue(PositionChangedCommandProperty, value);
                OnPropertyChanged(nameof(PositionChangedCommand));
            }
        }

        public object PositionChangedCommandParameter {
            get => GetValue(PositionChangedCommandParameterProperty);
            set {
                if (Equals(PositionChangedCommandParameter, value))
                    return;

                SetValue(PositionChangedCommandParameterProperty, value);
                OnPropertyChanged(nameof(PositionChangedCommandParameter));
            }
        }

        public int Position {
            get => (int)GetValue(PositionProperty);
            set {
                if (Position == value)
                    return;

                SetValue(PositionProperty, value);
                OnPropertyChanged(nameof(Position));
            }
        }

        public object CurrentItem {
            get => GetValue(CurrentItemProperty);
            set {
                if (Equals(CurrentItem, value))
                    return;

                SetValue(CurrentItemProperty, value);
                OnPropertyChanged(nameof(CurrentItem));
            }
        }

        private void TapGestureRecognizer_TappedLeft(object sender, EventArgs e) {
            try {

                // The guard keeps the position from going below 0, and any exception raised while
                // moving the carousel is swallowed.
                if (carouselView.Position > 0)
                    carouselView.Position--;

            } catch (Exception) {
            }


        }

        private void TapGestureRecognizer_TappedRight(object sender, EventArgs e) {
            try {

                var itemsCount = ItemSourceCount;

                // The count is read once per tap. Moving the carousel raises PositionChanged,
                // which updates the buttons and runs the command, and exceptions are swallowed as
                // in the left handler.
                if (carouselView.Position < itemsCount)
                    carouselView.Position++;

            } catch (Exception) {
            }


        }
    }
}
