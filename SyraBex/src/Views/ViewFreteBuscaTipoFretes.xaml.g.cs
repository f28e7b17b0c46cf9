namespace SyraBex.Views {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ViewFreteBuscaTipoFretes : BaseContentPage {

        public ViewFreteBuscaTipoFretes() {
            this.InitializeComponent();
        }
    }
}
