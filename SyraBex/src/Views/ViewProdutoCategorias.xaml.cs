/*
 * Code-behind for a page whose XAML markup is compiled at build time.
 */
namespace SyraBex.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewProdutoCategorias : BaseContentPage
    {
        public ViewProdutoCategorias()
        {
            // Builds the controls declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
