using SyraBex.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.CustomControls;
using SyraBex.Views.CustomViews.Produto;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoDetalhe : BaseContentPage
    {
        public ViewPedidoDetalhe()
        {
            InitializeComponent();
        }

        private static DataTemplate LoadDataTemplate()
        {
            // The factory runs once per displayed item, so every product row gets its own view
            // with stock editing switched off.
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
