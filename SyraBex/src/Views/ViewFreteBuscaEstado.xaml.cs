/*
 * Code-behind for a XAML page; constructing it only loads its compiled layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewFreteBuscaEstado : BaseContentPage
    {
        public ViewFreteBuscaEstado()
        {
            // Creates the XAML-declared controls, which must exist before any of them is used.
            InitializeComponent();
        }
    }
}
