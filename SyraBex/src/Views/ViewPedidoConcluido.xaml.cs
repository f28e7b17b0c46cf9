/*
 * Popup page that blocks the hardware back button unless its view model permits it.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPedidoConcluido : BasePopupPage
    {
        public ViewPedidoConcluido()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the popup stays open; false lets
            // default back handling run.
            if (GetViewModel().CanHitHardwareBackButton())
                return false;
            else
                return true;
        }
    }
}
