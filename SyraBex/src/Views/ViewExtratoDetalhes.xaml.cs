/*
 * Code-behind for a XAML page deriving from BaseContentPage, with its markup compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewExtratoDetalhes : BaseContentPage {
        public ViewExtratoDetalhes() {
            // Builds the controls declared in the XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
