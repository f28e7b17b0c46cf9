/*
 * A Frame whose content is defined in XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewDialogPagamentoOffline : Frame
    {
        public ViewDialogPagamentoOffline()
        {
            // Builds the XAML-defined children; without this call the frame stays empty.
            InitializeComponent();
        }
    }
}
