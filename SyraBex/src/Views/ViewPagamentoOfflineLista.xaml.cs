/*
 * Declares a page whose XAML is compiled at build time; its constructor only loads that markup.
 */
using Xamarin.Forms.Xaml;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPagamentoOfflineLista : BaseContentPage
    {
        public ViewPagamentoOfflineLista()
        {
            // Named XAML elements stay null until this call creates them.
            InitializeComponent();
        }
    }
}
