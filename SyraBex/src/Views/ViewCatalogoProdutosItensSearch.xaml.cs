/*
 * Search variant of the product items page, compiled from XAML, that shows no toolbar items.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewCatalogoProdutosItensSearch : ViewCatalogoProdutosItens
    {
        public ViewCatalogoProdutosItensSearch()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so toolbar items from the base page and this XAML
            // are both removed.
            ToolbarItems.Clear();
        }
    }
}
