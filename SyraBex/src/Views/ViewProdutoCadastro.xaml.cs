/*
 * A Xamarin.Forms product registration page. It keeps the stock entry from being empty by putting
 * "0" in its place. The first time the produtoInfo element's binding context changes, it may add a
 * delete toolbar button. The button is added when the user has the Admin permission or a
 * permission whose numeric value is 4096, and the main object's registration origin is App.
 */
using Prism.Navigation;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ViewProdutoCadastro : BaseContentPage
    {
        /// <summary>
        /// Limits GetToolBarItems to a single run, because a new handler is attached on every page
        /// binding-context change.
        /// </summary>
        bool m_DoItOnce = true;

        public ViewProdutoCadastro()
        {
            InitializeComponent();

            estoqueEntry.TextChanged += EstoqueEntry_TextChanged;
            // Setting empty text raises the handler attached just above, so the entry starts as
            // "0".
            estoqueEntry.Text = string.Empty;
        }

        private void EstoqueEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Setting Text raises TextChanged again, but the new value is non-empty, so it
                // stops there.
                estoqueEntry.Text = "0";
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            produtoInfo.BindingContextChanged += (sender, args) =>
            {
                if (m_DoItOnce)
                {
                    m_DoItOnce = false;

                    GetToolBarItems();
                }
            };
        }

        public void GetToolBarItems()
        {
            // Expects the page's view model to be a ViewModelProdutoCadastro with Usuario already
            // set.
            var vm = this.GetViewModel() as ViewModelProdutoCadastro;

            if (vm.Usuario.Permissoes.Any(p => p == SyraBex.Core.Domains.Security.NivelAcessoUsuario.Admin) ||
                vm.Usuario.Permissoes.Any(p => (int)p == 4096))
            {
                // If MainObject is null, the comparison is false and no button is added.
                if (vm.MainObject?.OrigemCadastro ==  ProdutoEntities.ViewModelApp.OrigemCadastro.App)
                {
                    base.ToolbarItems.Add(new ToolbarItem()
                    {
                        IconImageSource = new FontImageSource
                        {
                            Glyph = "\uF1F8",
                            Size = 22,
                            FontFamily = "FontAwesomeSolid"
                        },
                        Command = vm.ExcluirProdutoCommand
                    });
                }
            }
        }
    }
}
