/*
 * Frame view whose content is declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.Dialogs {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewDialogMudaStatusPedido : Frame {
        public ViewDialogMudaStatusPedido() {
            // Loads the XAML markup; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
