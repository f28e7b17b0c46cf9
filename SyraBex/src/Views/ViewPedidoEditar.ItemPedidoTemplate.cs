/*
 * Supplies a DataTemplate for this page that builds one ContentViewItemPedido view per item.
 */
using DryIoc;
using Prism.Plugin.Popups;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Models;
using SyraBex.Services;
using SyraBex.ViewModels;
using SyraBex.Views.CustomViews.Pedido;

namespace SyraBex.Views
{
    public partial class ViewPedidoEditar : BaseContentPage
    {
        /// <summary>
        /// Each read of this property returns a new DataTemplate, and that template creates a fresh
        /// ContentViewItemPedido every time it renders an item.
        /// </summary>
        private DataTemplate ItemPedidoTemplate => new DataTemplate(() => new ContentViewItemPedido());
    }
}
