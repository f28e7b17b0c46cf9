/*
 * Code-behind for a page deriving from BaseContentPage; construction only loads its XAML-defined
 * layout.
 */
using Prism.Ioc;
using SyraBex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewClienteListaSearch : BaseContentPage
    {
        public ViewClienteListaSearch()
        {
            // Creates the XAML elements, so named controls exist only after this call.
            InitializeComponent();
        }
    }
}
