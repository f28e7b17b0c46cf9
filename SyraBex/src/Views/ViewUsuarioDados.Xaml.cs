/*
 * Code-behind for a XAML page compiled at build time that only builds its controls.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewUsuarioDados : BaseContentPage
    {
        public ViewUsuarioDados()
        {
            // Creates the controls declared in the matching XAML markup.
            InitializeComponent();
        }
    }
}
