using Xamarin.Forms;

namespace SyraBex.Views
{
    public partial class ViewCatalogoProdutosManutencao
    {
        /// <summary>
        /// The category row template the layout's list reads once.
        /// </summary>
        public DataTemplate TemplateCategoriaCatalogo => CriarTemplateCategoriaCatalogo();
    }
}
