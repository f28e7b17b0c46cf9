/*
 * BasePopupPage subclass whose constructor only loads its XAML-defined content and adds no logic
 * of its own.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	public partial class ViewWebViewGenerica : BasePopupPage
    {
        public ViewWebViewGenerica()
        {
            InitializeComponent();
        }
    }
}
