/*
 * Code-behind for a Xamarin.Forms page whose layout is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewFreteNovoStep1 : BaseContentPage
    {
        public ViewFreteNovoStep1()
        {
            // Builds the XAML-declared controls, so named elements exist once construction
            // finishes.
            InitializeComponent();
        }
    }
}
