using Xamarin.Forms;

namespace SyraBex.Views
{
    public partial class ViewProdutoCadastro
    {
        /// <summary>
        /// The product picture template the layout's list reads once.
        /// </summary>
        public DataTemplate TemplateImagemProduto => CriarTemplateImagemProduto();
    }
}
