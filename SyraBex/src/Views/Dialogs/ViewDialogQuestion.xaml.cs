/*
 * Code-behind for a XAML-compiled popup page whose constructor builds its visual tree.
 */
using Prism.Commands;
using Prism.DryIoc;
using Prism.Navigation.Xaml;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewDialogQuestion : BasePopupPage
    {
        public ViewDialogQuestion()
        {
            // Loads the compiled XAML layout; without this call, the page's declared controls
            // would not exist.
            InitializeComponent();
        }
    }
}
