using SyraBex.Models.Produto;
using Xamarin.Forms;

namespace SyraBex.Views.DataTemplateSelectors
{
    public class ProdutoItemDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ProdutoItemGestaoTemplate { get; set; }
        public DataTemplate ProdutoItemAdicaoTemplate { get; set; }
        public DataTemplate ProdutoItemSelecaoTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The cast throws InvalidCastException for any item that is not an ItemProduto, and a
            // null item fails on reading Contexto.
            var produto = (ItemProduto)item;

            switch (produto.Contexto)
            {
                case ContextoListaProduto.Gestao:
                    return ProdutoItemGestaoTemplate;
                case ContextoListaProduto.Adicao:
                    return ProdutoItemAdicaoTemplate;
                case ContextoListaProduto.Selecao:
                    return ProdutoItemSelecaoTemplate;
                // Any Contexto outside the three named values falls back to the management
                // template, so unknown contexts never yield a null template.
                default:
                    return ProdutoItemGestaoTemplate;
            }
        }
    }
}
