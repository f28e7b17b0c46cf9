/*
 * Code-behind for a XAML-compiled Xamarin.Forms page; its constructor only loads the page's
 * markup.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoBusca : BaseContentPage
    {
        public ViewPedidoBusca()
        {
            InitializeComponent();
        }
    }
}
