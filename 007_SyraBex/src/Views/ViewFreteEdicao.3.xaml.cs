using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    public partial class ViewFreteEdicao : BaseContentPage
    {
    }
}
