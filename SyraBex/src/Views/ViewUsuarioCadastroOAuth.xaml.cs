/*
 * Xamarin.Forms page with no logic of its own; its layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewUsuarioCadastroOAuth : BaseContentPage
    {
        public ViewUsuarioCadastroOAuth()
        {
            // Builds the XAML-declared controls; named element fields are null until this runs.
            InitializeComponent();
        }
    }
}
