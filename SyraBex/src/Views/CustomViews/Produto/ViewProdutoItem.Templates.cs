using SyraBex.Views.DataTemplateSelectors;
using Xamarin.Forms;

namespace SyraBex.Views.CustomViews.Produto
{
    public partial class ViewProdutoItem
    {
        /// <summary>
        /// The variation chips of the card, read once by the layout: text and colour from this
        /// view's templates, image from ImageTemplateLoader.
        /// </summary>
        public DataTemplateSelector SeletorVariacoes => new VariacoesProdutoDataTemplateSelector
        {
            TextTemplate = CriarTemplateVariacaoTexto(),
            ColorTemplate = CriarTemplateVariacaoCor(),
            ImageTemplate = new DataTemplate(new ImageTemplateLoader { parentValues = new object[] { this }, root = this }.LoadDataTemplate)
        };

        private sealed partial class ImageTemplateLoader
        {
            internal object[] parentValues;
            internal ViewProdutoItem root;
        }
    }
}
