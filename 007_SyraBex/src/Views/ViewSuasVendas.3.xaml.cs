using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    public partial class ViewSuasVendas : BaseContentPage
    {
    }
}
