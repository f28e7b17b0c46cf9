using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Services;
using Flurl;
using XF.Material.Forms.UI.Dialogs;
using FFImageLoading.Forms;
using SyraBex.Controllers.Models.Cliente;
using PedidoEntities.Entities;
using SyraBex.Models.View_Models;
using SyraBex.Extensions;
using Prism.Commands;
using PedidoEntities.SubEntities;
using PedidoEntities.DTOs;
using SyraBex.Models.View_Models.Cliente;
using Xamarin.CommunityToolkit.Extensions;
using SyraBex.Views.Cliente;
using SyraBex.Views.AvaliacoesFila;
using SyraBex.Views.CustomViews.Pedido;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoAguardandoFrete : BaseContentPage
    {
        private DataTemplate CreateItemPedidoTemplate()
        {
            // The factory runs for each row, so every row gets its own ContentViewItemPedido
            // instance.
            return new DataTemplate(() =>
            {
                var itemPedido = new ContentViewItemPedido();
                // A ListView item template must produce a Cell, so the item view is wrapped in a
                // ViewCell.
                var cell = new ViewCell();
                cell.View = itemPedido;
                return cell;
            });
        }
    }
}
