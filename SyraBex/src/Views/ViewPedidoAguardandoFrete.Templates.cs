namespace SyraBex.Views
{
    public partial class ViewPedidoAguardandoFrete
    {
        /// <summary>
        /// Loads each product row of the list from CreateItemPedidoTemplate.
        /// </summary>
        private sealed class ProdutoTemplate
        {
            internal object[] parentValues;
            internal ViewPedidoAguardandoFrete root;

            internal object LoadDataTemplate()
            {
                return root.CreateItemPedidoTemplate().CreateContent();
            }
        }
    }
}
