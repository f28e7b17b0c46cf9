/*
 * Code-behind for a page that only loads its compiled XAML layout.
 */
using Xamarin.Forms.Xaml;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewImagemSelecionar
    {
        public ViewImagemSelecionar() => InitializeComponent();
    }
}
