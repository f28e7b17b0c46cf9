/*
 * Page code-behind whose markup is compiled at build time and loaded on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewMainMenu : BaseContentPage
    {
        public ViewMainMenu()
        {
            // Builds the page's controls from its XAML.
            InitializeComponent();
        }
    }
}
