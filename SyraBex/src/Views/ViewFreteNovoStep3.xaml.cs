/*
 * Code-behind for a Xamarin.Forms page with compiled XAML and no logic of its own.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewFreteNovoStep3 : BaseContentPage
    {
        public ViewFreteNovoStep3()
        {
            // Builds the page's XAML controls, which are unset until this runs.
            InitializeComponent();
        }
    }
}
