/*
 * Wraps a SearchBar named xSearchText in a reusable view that exposes its text and search command
 * as bindable properties. The constructor binds the inner bar's Text and SearchCommand to this
 * control's own SearchText and SearchCommand, so a page binds to this view rather than to the
 * inner bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchToolBar : ContentView
    {
        public SearchToolBar()
        {
            InitializeComponent();

            // These bindings use this view as their source, so they can only be set after
            // InitializeComponent has created xSearchText.
            xSearchText.SetBinding(SearchBar.TextProperty, new Binding("SearchText", source: this));
            xSearchText.SetBinding(SearchBar.SearchCommandProperty, new Binding("SearchCommand", source: this));
        }

        /// <summary>
        /// Defaults to an empty string and binds two-way by default; the change callback also
        /// pushes the new text straight into xSearchText.
        /// </summary>
        public static readonly BindableProperty SearchTextProperty =
               BindableProperty.Create("SearchText",
                   typeof(string),
                   typeof(SearchToolBar),
                   string.Empty,
                   BindingMode.TwoWay,
                   propertyChanged: (bindable, oldValue, newValue) =>
                   {
                       (bindable as SearchToolBar).SearchText = (string)newValue;
                       (bindable as SearchToolBar).SetSearchText((bindable as SearchToolBar).SearchText);
                   });

        internal void SetSearchText(string value)
        {
            this.xSearchText.Text = value;
        }

        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set
            {
                // Equal strings, including two nulls, return early so no extra change notification
                // is raised.
                if (string.Equals(SearchText, value))
                {
                    return;
                }

                SetValue(SearchTextProperty, value);
                OnPropertyChanged(nameof(SearchText));
            }
        }

        public static readonly BindableProperty SearchCommandProperty =
               BindableProperty.Create("SearchCommand",
                   typeof(Command),
                   typeof(SearchToolBar),
                   default(Command),
                   BindingMode.OneWay);

        public Command SearchCommand
        {
            get { return (Command)GetValue(SearchCommandProperty); }
            set
            {
                if (object.Equals(SearchCommand, value))
                {
                    return;
                }

                SetValue(SearchCommandProperty, value);
                OnPropertyChanged(nameof(SearchCommand));
            }
        }

    }


}
