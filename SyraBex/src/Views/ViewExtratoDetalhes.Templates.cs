namespace SyraBex.Views
{
    public partial class ViewExtratoDetalhes
    {
        /// <summary>
        /// Loads each order row of the statement from CriarItemExtrato.
        /// </summary>
        private sealed class OrderItemTemplate
        {
            internal object[] parentValues;
            internal ViewExtratoDetalhes root;

            internal object LoadDataTemplate()
            {
                return root.CriarItemExtrato();
            }
        }
    }
}
