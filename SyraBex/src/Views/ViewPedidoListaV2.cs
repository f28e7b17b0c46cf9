using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	public partial class ViewPedidoListaV2 : BaseContentPage
	{
	}
}
