/*
 * XAML page, compiled at build time, whose constructor only builds the controls its markup
 * declares.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoAguardandoFrete : BaseContentPage
    {
        public ViewPedidoAguardandoFrete()
        {
            InitializeComponent();
        }
    }
}
