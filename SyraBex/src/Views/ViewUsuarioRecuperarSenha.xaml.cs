/*
 * Code-behind for a Xamarin.Forms page that only loads its compiled XAML layout.
 */
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewUsuarioRecuperarSenha : BaseContentPage
	{
		public ViewUsuarioRecuperarSenha()
		{
			this.InitializeComponent();
		}
	}
}
