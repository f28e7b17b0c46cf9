/*
 * Code-behind for a Xamarin.Forms page with XAML-compiled layout; it adds no behaviour beyond
 * building that layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Converters;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewClienteImportarContatos : BaseContentPage
    {
        public ViewClienteImportarContatos()
        {
            // Builds the controls declared in the paired XAML, so named elements stay null until
            // this call runs.
            InitializeComponent();
        }
    }
}
