using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewPedidoListaV2 : BaseContentPage
	{
	}
}
