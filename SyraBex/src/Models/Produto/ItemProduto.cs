/*
 * Extends the product grid list item with a Contexto value and raises PropertyChanged when it
 * changes, so a bound view can react to the list context the item is shown in.
 */
using ProdutoEntities.ViewModelApp;

namespace SyraBex.Models.Produto
{
    public class ItemProduto : ProdutoGradeLista
    {
        private ContextoListaProduto contexto;
        public ContextoListaProduto Contexto
        {
            get
            {
                return contexto;
            }
            set
            {
                if (contexto == value)
                    return;

                contexto = value;
                OnPropertyChanged(nameof(Contexto));
            }
        }

    }
}
