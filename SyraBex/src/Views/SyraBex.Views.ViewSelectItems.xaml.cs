/*
 * Popup page code-behind that gives the hardware back button its default action only when the view
 * model allows it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewSelectItems : BasePopupPage
    {
        public ViewSelectItems()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning false passes the press to default handling, while returning true consumes
            // it.
            if (GetViewModel().CanHitHardwareBackButton())
                return false;
            return true;
        }
    }
}
