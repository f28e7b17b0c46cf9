/*
 * Constructs the page and builds its XAML-compiled layout when the page is created.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewSuasVendas : BaseContentPage
    {
        public ViewSuasVendas()
        {
            // Named XAML elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
