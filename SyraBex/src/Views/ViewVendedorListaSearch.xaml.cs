/*
 * Subclass of ViewVendedorLista that loads its own XAML layout and shows no toolbar items.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewVendedorListaSearch : ViewVendedorLista
    {
        public ViewVendedorListaSearch()
        {
            InitializeComponent();
            // This runs after the base constructor and InitializeComponent, so toolbar items added
            // by either are removed.
            this.ToolbarItems.Clear();
        }
    }
}
