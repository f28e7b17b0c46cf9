/*
 * Shows a category list whose navigation title is a search bar bound to the view model's filter
 * text and command, and rechecks the save button whenever an item checkbox toggles.
 */
using Xamarin.Forms;

using SyraBex.ViewModels;

namespace SyraBex.Views
{
    public partial class ViewCategoriaLista : BaseContentPage
	{
		public ViewCategoriaLista ()
		{
			InitializeComponent ();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var viewModel = GetViewModel() as ViewModelCategoriaLista;

            if (viewModel != null)
            {
                // Cleared on every binding-context change so items don't accumulate across
                // rebinds; the empty title leaves the search bar as the only header.
                ToolbarItems.Clear();
                Title = string.Empty;

                SearchBar searchBar = new SearchBar();

                NavigationPage.SetTitleView(this, searchBar);
                NavigationPage.SetBackButtonTitle(this, string.Empty);
                // The view model is passed as the binding source, so these bindings work whatever
                // the search bar's own BindingContext is.
                searchBar.SetBinding(SearchBar.TextProperty, new Binding("CategoriaFiltrado", BindingMode.Default, null, null, null, viewModel));
                searchBar.SetBinding(SearchBar.SearchCommandProperty, new Binding("FilterCategoriaCommand", BindingMode.Default, null, null, null, viewModel));
                searchBar.Style = (Style)Xamarin.Forms.Application.Current.Resources["SearchStyle"];
                searchBar.Placeholder = "Categoria";
            }
        }

        private void SelecaoItem_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // When the context is any other type, toggling a checkbox does nothing.
            if (BindingContext is ViewModelCategoriaLista viewModel)
            {
                viewModel.ValidaBotaoSalvar();
            }
        }
    }
}
