/*
 * Page code-behind, derived from BaseContentPage, whose constructor only builds the layout
 * compiled from XAML.
 */
using SyraBex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewConfiguracoes : BaseContentPage
	{
        
        public ViewConfiguracoes ()
		{
			// Elements named in the XAML are usable only after this call.
			InitializeComponent ();

        }
        
	}
}
