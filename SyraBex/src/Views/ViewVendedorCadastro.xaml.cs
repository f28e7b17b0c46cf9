/*
 * Code-behind for a Xamarin.Forms page that loads its compiled XAML and turns on the navigation
 * bar.
 */
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewVendedorCadastro : BaseContentPage
    {
        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        public ViewVendedorCadastro()
        {
            InitializeComponent();

            // The flag only has effect when a NavigationPage hosts this page.
            NavigationPage.SetHasNavigationBar(this, true);
        }

        #endregion
    }
}
