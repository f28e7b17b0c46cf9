/*
 * XAML-compiled page deriving from BaseContentPage whose only code builds its layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewTextoCompartilhamentoEditar : BaseContentPage
    {
		public ViewTextoCompartilhamentoEditar()
		{
			// Named XAML elements stay null until this call.
			InitializeComponent();
		}
	}
}
