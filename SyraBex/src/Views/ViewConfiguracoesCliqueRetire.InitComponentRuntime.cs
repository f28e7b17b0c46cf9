/*
 * Builds this page from its XAML markup at runtime, then stores the element named "self" in a
 * field.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SyraBex.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views/ViewConfiguracoesCliqueRetire.xaml")]
    public partial class ViewConfiguracoesCliqueRetire : BaseContentPage {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private BaseContentPage self;

        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ViewConfiguracoesCliqueRetire));
            // This lookup must follow LoadFromXaml, because the named element exists only after
            // the markup has been loaded.
            self = this.FindByName<BaseContentPage>("self");
        }
    }
}
