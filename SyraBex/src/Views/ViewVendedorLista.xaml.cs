/*
 * Code-behind for a seller list page whose navigation bar switches between two modes: a titled
 * mode with a search toolbar button, and a search mode with a search bar in the title view. When
 * the binding context becomes a ViewModelVendedorLista, the page subscribes to its property
 * changes and rebuilds the toolbar on each one. A back-arrow label in search mode restores the
 * title, the back button and the toolbar.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Models;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewVendedorLista : BaseContentPage
    {
        /// <summary>
        /// Set from the binding context; null when the context is any other type, which stops
        /// property changes from rebuilding the toolbar.
        /// </summary>
        ViewModelVendedorLista _viewModel;

        public ViewVendedorLista()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var viewModel = BindingContext as ViewModelVendedorLista;
            if (viewModel != null)
                viewModel.PropertyChanged += ViewModel_PropertyChanged;

            _viewModel = viewModel;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            if (_viewModel != null)
            {
                CreateToolbarItems();
            }
        }

        void CreateSearchBar()
        {
            // Clearing the toolbar and title leaves the search bar as the only header content.
            this.ToolbarItems.Clear();
            Title = string.Empty;

            var entrySearch = new SearchBar();
            // The explicit source ties both bindings to _viewModel rather than to whatever binding
            // context the bar would inherit.
            entrySearch.SetBinding(SearchBar.TextProperty, new Binding("SellerKey", source: _viewModel));
            entrySearch.SetBinding(SearchBar.SearchCommandProperty, new Binding("PerformSearchCommand", source: _viewModel));
            entrySearch.Style = (Style)Application.Current.Resources["SearchStyle"];
            entrySearch.Placeholder = "Nome do vendedor";
            // The search command runs on every text change, so results refresh while typing and
            // not only when the search key is pressed.
            var behavior = new Xamarin.CommunityToolkit.Behaviors.EventToCommandBehavior();
            behavior.EventName = "TextChanged";
            // Dereferences _viewModel, so this assumes a view model is bound.
            behavior.Command = _viewModel.PerformSearchCommand;
            entrySearch.Behaviors.Add(behavior);

            var btnReset = new Label();
            btnReset.Text = "\uf053";
            // If no layout is stored or it has no top-bar color, the label falls back to black.
            var customLayout = JsonConvert.DeserializeObject<CustomLayout>(Preferences.Get("CustomLayoutObjectKey", ""));
            btnReset.WidthRequest = 30;
            btnReset.TextColor = Color.FromHex(customLayout?.AppCorElementosTopBar ?? "#000000");
            btnReset.VerticalTextAlignment = TextAlignment.Center;
            btnReset.HorizontalTextAlignment = TextAlignment.Start;
            btnReset.FontFamily = "FontAwesomeRegular";
            btnReset.FontSize = 22;

            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += ResetTitleView_Clicked;
            btnReset.GestureRecognizers.Add(tapGesture);

            var searchBarView = new StackLayout { Orientation = StackOrientation.Horizontal };
            searchBarView.Children.Add(btnReset);
            searchBarView.Children.Add(entrySearch);
            NavigationPage.SetTitleView(this, searchBarView);
            // Hides the back button so the arrow label takes its place.
            NavigationPage.SetHasBackButton(this, false);
        }

        private void ResetTitleView_Clicked(object sender, EventArgs e)
        {
            // Removing the title view lets the Title set below show again.
            NavigationPage.SetTitleView(this, null);
            NavigationPage.SetHasBackButton(this, true);
            Title = "Vendedores";
            CreateToolbarItems();
        }

        void CreateToolbarItems()
        {
            // Clearing first means repeated calls, one per property change, never stack duplicate
            // search buttons.
            ToolbarItems.Clear();

            var searchBtn = new ToolbarItem
            {
                IconImageSource = new FontImageSource
                {
                    Glyph = "\uf002",
                    Color = Color.Black,
                    Size = 22,
                    FontFamily = "FontAwesomeRegular"
                }
            };

            searchBtn.Clicked += SearchBtn_Clicked;
            this.ToolbarItems.Add(searchBtn);
        }

        private void SearchBtn_Clicked(object sender, EventArgs e)
        {
            CreateSearchBar();
        }
    }
}
