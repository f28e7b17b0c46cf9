/*
 * Code-behind for a popup page whose layout is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewProdutoImagemExcluir : BasePopupPage
	{
		public ViewProdutoImagemExcluir()
		{
			// Builds the XAML-declared controls, which stay null until this call runs.
			InitializeComponent();
		}
	}
}
