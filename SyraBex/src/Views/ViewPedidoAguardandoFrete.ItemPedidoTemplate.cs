/*
 * Builds a DataTemplate whose rows each host a new ContentViewItemPedido inside a ViewCell.
 */
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Services;
using Flurl;
using XF.Material.Forms.UI.Dialogs;
using FFImageLoading.Forms;
using Prism.Commands;
using Xamarin.CommunityToolkit.Extensions;
using SyraBex.Views.CustomViews.Pedido;

namespace SyraBex.Views
{
    public partial class ViewPedidoAguardandoFrete : BaseContentPage
    {
        private DataTemplate CreateItemPedidoTemplate()
        {
            // The factory lambda runs each time a row is created, so every cell gets its own item
            // view.
            return new DataTemplate(() =>
            {
                var itemPedido = new ContentViewItemPedido();
                // Wrapping the view in a ViewCell makes the template yield a Cell.
                var cell = new ViewCell();
                cell.View = itemPedido;
                return cell;
            });
        }
    }
}
