/*
 * Code-behind for a XAML page whose markup is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewMensagensLista : BaseContentPage
    {
        public ViewMensagensLista()
        {
            // Builds the controls declared in the page's XAML markup.
            InitializeComponent();
        }
    }
}
