/*
 * Code-behind for a XAML page that adds no logic beyond loading its markup.
 */
using SyraBex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewFreteNovo : BaseContentPage
	{
		public ViewFreteNovo()
		{
			// Builds the controls declared in the XAML; must run before they are used.
			InitializeComponent();
		}
	}
}
