/*
 * Code-behind for a popup page whose layout is XAML compiled at build time; it only loads that
 * markup.
 */
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Models;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoEditarFrete : BasePopupPage
    {
        public ViewPedidoEditarFrete()
        {
            // Named XAML elements are unset until this call returns.
            InitializeComponent();
        }
    }
}
