/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoEditar : BaseContentPage
    {
        public ViewPedidoEditar()
        {
            // Builds the XAML-defined controls, so they exist only after this call.
            this.InitializeComponent();
        }
    }
}
