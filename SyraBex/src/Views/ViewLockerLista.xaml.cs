/*
 * Code-behind for a XAML-compiled page built on BaseContentPage, adding no logic of its own.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewLockerLista : BaseContentPage
    {
        public ViewLockerLista()
        {
            // Loads the controls declared in the matching XAML; without it the page shows nothing.
            InitializeComponent();
        }
    }
}
