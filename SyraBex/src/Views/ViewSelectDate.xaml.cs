/*
 * Code-behind that builds this page from its compiled XAML markup when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewSelectDate : BasePopupPage
	{
		public ViewSelectDate()
		{
			InitializeComponent();
		}	}
}
