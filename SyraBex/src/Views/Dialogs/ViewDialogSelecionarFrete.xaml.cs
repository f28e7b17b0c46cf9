/*
 * A dialog view built on a Frame, with its layout defined in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewDialogSelecionarFrete : Frame
    {
        /// <summary>
        /// InitializeComponent builds the XAML-declared content; without it the frame stays empty.
        /// </summary>
        public ViewDialogSelecionarFrete() => InitializeComponent();
    }
}
