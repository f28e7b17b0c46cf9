/*
 * Code-behind for a popup page derived from BasePopupPage; it only loads its compiled XAML layout.
 */
using Prism.Plugin.Popups;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoAplicarDesconto : BasePopupPage
    {
        public ViewPedidoAplicarDesconto()
        {
            // Builds the XAML-declared controls; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
