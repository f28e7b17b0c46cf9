/*
 * Code-behind for a page whose XAML layout is compiled at build time and built on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoListaV2 : BaseContentPage
    {
        public ViewPedidoListaV2()
        {
            InitializeComponent();
        }
    }
}
