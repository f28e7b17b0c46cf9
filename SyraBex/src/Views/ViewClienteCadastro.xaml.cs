/*
 * Code-behind for a XAML page whose constructor only builds its compiled layout; other behaviour
 * comes from BaseContentPage.
 */
using SyraBex.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewClienteCadastro : BaseContentPage
    {
        public ViewClienteCadastro()
        {
            // Named XAML elements stay null until this call loads the compiled markup.
            InitializeComponent();
        }
    }
}
