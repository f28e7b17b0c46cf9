/*
 * A page compiled from XAML markup, whose constructor only builds the controls that markup
 * declares.
 */
namespace SyraBex.Views {
    using Xamarin.Forms;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ViewProdutoBusca : BaseContentPage {

        public ViewProdutoBusca() {
            // Without this call, the XAML-declared controls and named fields are never created.
            this.InitializeComponent();
        }
    }
}
