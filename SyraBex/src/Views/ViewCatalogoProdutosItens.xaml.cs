/*
 * Code-behind for a compiled XAML page built on BaseContentPage; its only logic builds the page's
 * markup when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Views.CustomViews.Produto;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewCatalogoProdutosItens : BaseContentPage
    {
        public ViewCatalogoProdutosItens()
        {
            // Builds the XAML-declared layout; named elements from the markup stay null until this
            // returns.
            InitializeComponent();
        }
    }
}
