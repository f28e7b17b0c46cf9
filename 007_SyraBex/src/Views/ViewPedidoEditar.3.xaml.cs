using DryIoc;
using Prism.Plugin.Popups;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.BLL;
using SyraBex.Common;
using SyraBex.Context.PlataformContext;
using SyraBex.Entities;
using SyraBex.Enumerators.General;
using SyraBex.Models;
using SyraBex.Services;
using SyraBex.Services.Interfaces.Checkout;
using SyraBex.Validation;
using SyraBex.ViewModels;
using SyraBex.Views.CustomViews.Pedido;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoEditar : BaseContentPage
    {
        /// <summary>
        /// The getter builds a fresh DataTemplate on every read, and that template creates a
        /// separate ContentViewItemPedido for each item it renders.
        /// </summary>
        private DataTemplate ItemPedidoTemplate => new DataTemplate(() => new ContentViewItemPedido());
    }
}
