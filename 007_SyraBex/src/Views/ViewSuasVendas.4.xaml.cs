using Prism.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Navigation;
using SyraBex.ViewModels;
using SyraBex.Converters;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewSuasVendas : BaseContentPage
    {
    }
}
