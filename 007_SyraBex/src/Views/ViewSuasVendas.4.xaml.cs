using Prism.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Navigation;
using SyraBex.ViewModels;
using SyraBex.Converters;

namespace SyraBex.Views
{
    public partial class ViewSuasVendas : BaseContentPage
    {
    }
}
