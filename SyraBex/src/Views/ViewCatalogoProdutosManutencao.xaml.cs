/*
 * Code-behind for a XAML page derived from BaseContentPage, whose layout is compiled at build
 * time.
 */
using SyraBex.Resources;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewCatalogoProdutosManutencao : BaseContentPage
    {
        public ViewCatalogoProdutosManutencao()
        {
            // Builds the controls declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
