/*
 * Code-behind for a build-time-compiled XAML page that only loads its markup.
 */
using Xamarin.Forms.Xaml;
using SyraBex.Views;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPagSeguroConfiguracoes : BaseContentPage
    {
        public ViewPagSeguroConfiguracoes()
        {
            // Builds the controls declared in the XAML; without it the page shows nothing.
            InitializeComponent();
        }
    }
}
