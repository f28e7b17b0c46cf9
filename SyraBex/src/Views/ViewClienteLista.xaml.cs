/*
 * Code-behind for a XAML page whose constructor only loads its compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewClienteLista : BaseContentPage
    {
        public ViewClienteLista()
        {
            // Without this call, XAML-declared controls are never created.
            InitializeComponent();
        }
    }
}
