/*
 * Builds a Xamarin.Forms DataTemplate whose items are ViewProdutoItem views with
 * HabilitaManutencaoEstoque set to false.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.CustomControls;
using SyraBex.Views.CustomViews.Produto;

namespace SyraBex.Views
{
    public partial class ViewPedidoDetalhe : BaseContentPage
    {
        private static DataTemplate LoadDataTemplate()
        {
            // The factory lambda runs each time the template creates content, so each item gets
            // its own new view.
            var dataTemplate = new DataTemplate(() =>
            {
                var viewProdutoItem = new ViewProdutoItem()
                {
                    HabilitaManutencaoEstoque = false
                };

                return viewProdutoItem;
            });
            return dataTemplate;
        }
    }
}
