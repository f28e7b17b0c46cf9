namespace SyraBex.Views
{
    public partial class ViewPedidoEditar
    {
        /// <summary>
        /// Loads each product row of the cart from ItemPedidoTemplate.
        /// </summary>
        private sealed class dt
        {
            internal object[] parentValues;
            internal ViewPedidoEditar root;

            internal object LoadDataTemplate()
            {
                return root.ItemPedidoTemplate.CreateContent();
            }
        }
    }
}
