/*
 * A Xamarin.Forms page with no behavior of its own, laid out wholly by compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewForcaAtualizacao : BaseContentPage
    {
        public ViewForcaAtualizacao()
        {
            // Creates the controls declared in this page's XAML.
            InitializeComponent();
        }
    }
}
