/*
 * Code-behind for a BasePopupPage subclass whose whole layout comes from its build-time compiled
 * XAML.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewLoading : BasePopupPage
	{
		public ViewLoading()
		{
			// Builds the XAML-declared controls; without this call the page has no content.
			InitializeComponent();
        }
	}
}
