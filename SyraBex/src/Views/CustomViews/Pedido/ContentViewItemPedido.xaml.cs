/*
 * Code-behind for a stack layout whose children are declared in compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.CustomViews.Pedido
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentViewItemPedido : Xamarin.Forms.StackLayout
    {
        public ContentViewItemPedido()
        {
            // Builds the children declared in the paired XAML.
            InitializeComponent();
        }
    }
}
