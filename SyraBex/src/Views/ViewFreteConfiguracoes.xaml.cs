/*
 * Code-behind for a Xamarin.Forms XAML page whose constructor only builds its compiled layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewFreteConfiguracoes : BaseContentPage
    {
        public ViewFreteConfiguracoes()
        {
            
            // Creates the controls declared in the XAML markup; without this call the page stays
            // empty.
            InitializeComponent();
            
        }
    }
}
