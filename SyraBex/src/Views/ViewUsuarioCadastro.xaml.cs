/*
 * Code-behind for a page whose XAML markup is compiled at build time; it only loads that markup.
 */
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.CustomControls;
using SyraBex.Services;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewUsuarioCadastro : BaseContentPage
    {
        public ViewUsuarioCadastro()
        {
			// Builds the controls declared in the XAML, so named elements stay null until this
			// runs.
			InitializeComponent();
        }
    }
}
