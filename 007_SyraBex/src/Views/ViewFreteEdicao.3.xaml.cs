using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewFreteEdicao : BaseContentPage
    {
    }
}
