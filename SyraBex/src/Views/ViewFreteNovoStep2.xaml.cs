/*
 * Code-behind for a XAML page whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewFreteNovoStep2 : BaseContentPage
    {
        public ViewFreteNovoStep2()
        {
            // Builds the markup's controls; elements named in the XAML stay null until this runs.
            InitializeComponent();
        }
    }
}
