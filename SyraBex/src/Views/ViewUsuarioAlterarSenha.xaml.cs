/*
 * Code-behind whose layout comes from the XAML compiled with it; construction only loads that
 * markup.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewUsuarioAlterarSenha : BasePopupPage
    {
        public ViewUsuarioAlterarSenha()
        {
            // Named XAML elements stay null until this call builds them.
            InitializeComponent();
        }
    }
}
