/*
 * Code-behind for a XAML page whose compiled layout is built when the page is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewConfigurarTextoCompartilhamento : BaseContentPage
    {
        public ViewConfigurarTextoCompartilhamento()
        {
            // Builds the controls declared in the XAML; named elements stay null until this call.
            InitializeComponent();
        }
    }
}
