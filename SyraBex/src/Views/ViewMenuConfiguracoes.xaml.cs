/*
 * Code-behind for a BaseContentPage whose layout is declared in XAML and compiled at build time.
 */
using SyraBex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewMenuConfiguracoes : BaseContentPage
    {
        public ViewMenuConfiguracoes()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
