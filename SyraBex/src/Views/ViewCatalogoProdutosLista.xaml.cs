/*
 * Page code-behind whose markup is compiled at build time and loaded by its constructor.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewCatalogoProdutosLista : BaseContentPage
    {
        public ViewCatalogoProdutosLista()
        {
            InitializeComponent();
        }
    }
}
