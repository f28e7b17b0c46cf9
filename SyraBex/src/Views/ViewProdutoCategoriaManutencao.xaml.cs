/*
 * Popup page whose layout is defined entirely in compiled XAML, with no code-behind logic.
 */
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewProdutoCategoriaManutencao : BasePopupPage
	{
		public ViewProdutoCategoriaManutencao()
		{
			// Builds the XAML-declared elements; without this call the page shows nothing.
			InitializeComponent();
		}
	}
}
