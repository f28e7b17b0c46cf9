/*
 * Builds the navigation bar of a product list page, switching between toolbar icons and a search
 * bar according to the bound view model's Context. When the binding context becomes a
 * ViewModelProdutoLista, the page subscribes to its PropertyChanged and rebuilds the bar whenever
 * Context changes. In the Selecao context only a search bar is shown. Otherwise toolbar items are
 * created, and the search icon swaps them for a search bar with a close icon whose tap restores
 * the title, back button and toolbar items.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.CustomControls;
using SyraBex.Models;
using SyraBex.Models.Produto;
using SyraBex.ViewModels;
using SyraBex.Views.CustomViews.Produto;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewProdutoLista : BaseContentPage
    {
        ViewModelProdutoLista _viewModel;

        /// <summary>
        /// Only enableShareBtn is ever changed, set false in the Adicao context and not set back to
        /// true anywhere here.
        /// </summary>
        bool enableShareBtn = true;
        bool enableFilterBtn = true;
        bool enableSearchBtn = true;

        public ViewProdutoLista()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The as cast gives null for any other context type, and _viewModel is then set to
            // null, so SetToolbar does nothing.
            var viewModel = BindingContext as ViewModelProdutoLista;
            if (viewModel != null)
            {
                viewModel.PropertyChanged += ViewModel_PropertyChanged;
            }
            _viewModel = viewModel;
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof yields "Context", so notifications for other properties leave the bar
            // untouched.
            if (e.PropertyName == nameof(_viewModel.Context))
            {
                SetToolbar();
            }
        }

        void SetToolbar()
        {
            if (_viewModel != null)
            {
                // Selecao returns early with a bare search bar, so no toolbar items and no close
                // icon are shown.
                if (_viewModel.Context == ContextoListaProduto.Selecao)
                {
                    CreateSearchBar();

                    return;
                }
                else if (_viewModel.Context == ContextoListaProduto.Adicao)
                {
                    // Adicao hides the share button; any other context keeps all three buttons.
                    enableShareBtn = false;
                }

                CreateToolbarItems();
            }
        }

        private void CreateSearchBar(bool resetOption = false)
        {
            // Clearing the items and title leaves the search bar as the only content of the bar.
            ToolbarItems.Clear();
            Title = string.Empty;

            var searchBar = new SearchBar();

            // An explicit source ties the text and search command to _viewModel, whatever binding
            // context the search bar inherits.
            searchBar.SetBinding(SearchBar.TextProperty, new Binding(nameof(_viewModel.ProdutoFiltrado), source: _viewModel));
            searchBar.SetBinding(SearchBar.SearchCommandProperty, new Binding(nameof(_viewModel.SearchDataCommand), source: _viewModel));
            searchBar.Style = (Style)Application.Current.Resources["SearchStyle"];
            searchBar.Placeholder = "Nome ou CódigoSKU do produto";

            var iconCloseSearchbar = new Label();
            iconCloseSearchbar.Text = "\uF053";
            // When no layout colours are stored, colors is null and the icon colour falls back to
            // black.
            var colors = JsonConvert.DeserializeObject<CustomLayout>(Preferences.Get("CustomLayoutObjectKey", string.Empty));
            iconCloseSearchbar.WidthRequest = 30;
            iconCloseSearchbar.TextColor = Color.FromHex(colors?.AppCorElementosTopBar ?? "#000000");
            iconCloseSearchbar.VerticalTextAlignment = TextAlignment.Center;
            iconCloseSearchbar.HorizontalTextAlignment = TextAlignment.Start;
            iconCloseSearchbar.FontFamily = "FontAwesomeRegular";
            iconCloseSearchbar.FontSize = 22;
            TapGestureRecognizer resetTitle = new TapGestureRecognizer();
            resetTitle.Tapped += ResetTitleView_Clicked;
            iconCloseSearchbar.GestureRecognizers.Add(resetTitle);

            var stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };

            stack.Children.Add(iconCloseSearchbar);
            stack.Children.Add(searchBar);

            // From the search button the close icon is added and the back button hidden, so the
            // icon is the way back to the title.
            if (resetOption)
            {
                NavigationPage.SetTitleView(this, stack);
                NavigationPage.SetHasBackButton(this, false);
            }
            else
            {
                NavigationPage.SetTitleView(this, searchBar);
            }
        }

        void ResetTitleView_Clicked(object sender, System.EventArgs e)
        {
            // Removing the title view lets Title show again.
            NavigationPage.SetTitleView(this, null);
            NavigationPage.SetHasBackButton(this, true);

            Title = "Produtos";

            CreateToolbarItems();
        }

        void CreateToolbarItems()
        {
            ToolbarItems.Clear();

            // Commands are read from _viewModel here, so it must be non-null; SetToolbar checks
            // this before calling.
            var ToolbarItemShare = new ToolbarItem()
            {
                IconImageSource = new FontImageSource() { Glyph = "\uF367", Color = Color.Black, Size = 22, FontFamily = "FontAwesomeRegular" },
                Command = _viewModel.ShareProductsToolBarCommand
            };
            var ToolbarItemFilter = new ToolbarItem()
            {
                IconImageSource = new FontImageSource() { Glyph = "\uF0B0", Color = Color.Black, Size = 22, FontFamily = "FontAwesomeSolid" },
                Command = _viewModel.FilterProductCommand
            };
            var ToolbarItemSearch = new ToolbarItem()
            {
                IconImageSource = new FontImageSource() { Glyph = "\uF002", Color = Color.Black, Size = 22, FontFamily = "FontAwesomeRegular" },
            };
            // The search item has no command; its Clicked handler swaps in the search bar with the
            // close icon.
            ToolbarItemSearch.Clicked += SearchBtn_Clicked;

            if (enableShareBtn)
            {
                ToolbarItems.Add(ToolbarItemShare);
            }
            if (enableFilterBtn)
            {
                ToolbarItems.Add(ToolbarItemFilter);
            }
            if (enableSearchBtn)
            {
                ToolbarItems.Add(ToolbarItemSearch);
            }
        }

        void SearchBtn_Clicked(object sender, EventArgs e)
        {
            CreateSearchBar(resetOption: true);
        }
    }
}
