/*
 * Code-behind for a page derived from BaseContentPage whose only behaviour is building its
 * XAML-compiled layout when constructed.
 */
using Rg.Plugins.Popup.Services;
using SyraBex.Services;
using SyraBex.Core.Domain;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Models;
using Xamarin.Essentials;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewConfiguracoesCliqueRetire : BaseContentPage
    {
        public ViewConfiguracoesCliqueRetire()
        {
            // Loads the elements declared in the page's XAML; without this call the page would
            // display none of them.
            InitializeComponent();
        }
    }
}
