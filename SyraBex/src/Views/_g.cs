using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewClienteFiltro : BaseContentPage {
        public ViewClienteFiltro() {
            InitializeComponent();
        }
    }
}
