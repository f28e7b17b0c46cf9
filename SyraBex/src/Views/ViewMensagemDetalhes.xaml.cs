/*
 * Code-behind for a page whose constructor only builds its XAML-compiled layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewMensagemDetalhes : BaseContentPage
    {
		public ViewMensagemDetalhes ()
		{
			InitializeComponent ();
		}
	}
}
