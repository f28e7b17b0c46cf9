/*
 * Order detail page code-behind with two expander tap handlers that share one pattern. When the
 * tapped expander is now open, the handler waits briefly, then scrolls the main scroll view until
 * that expander's card is visible. In every case it then has the expander recompute its size.
 */
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoDetalhe : BaseContentPage
    {
        public ViewPedidoDetalhe()
        {
            InitializeComponent();
        }

        async void ShippingTapped(object sender, EventArgs e)
        {
            if (sender is Expander expander)
            {
                if (expander.IsExpanded)
                {
                    // The 250 ms pause comes before the scroll, so the scroll starts after the tap
                    // rather than immediately.
                    await Task.Delay(250);
                    await mainScrollView.ScrollToAsync(formaEntregaCard, Xamarin.Forms.ScrollToPosition.MakeVisible, true);
                }

                // Runs for both opening and closing, and after any scroll has finished.
                expander.ForceUpdateSize();
            } 
        }

        async void CustomerInfoTapped(object sender, EventArgs e)
        {
            if(sender is Expander expander)
            {
                if(expander.IsExpanded)
                {
                    await Task.Delay(250);
                    await mainScrollView.ScrollToAsync(clienteInfoCard, Xamarin.Forms.ScrollToPosition.MakeVisible, true);
                }

                // Same resize step as the shipping handler, for the customer card.
                expander.ForceUpdateSize();
            }
        }
    }
}
