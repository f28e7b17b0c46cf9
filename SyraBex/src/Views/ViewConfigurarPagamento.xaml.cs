/*
 * Code-behind for a Xamarin.Forms page whose controls come from compiled XAML, with no logic of
 * its own.
 */
using Xamarin.Forms.Xaml;
using SyraBex.CustomControls;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewConfigurarPagamento : BaseContentPage
    {
        public ViewConfigurarPagamento()
        {
            // Builds the XAML-declared controls, so named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
