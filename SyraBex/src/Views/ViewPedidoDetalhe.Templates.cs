using Xamarin.Forms;

namespace SyraBex.Views
{
    public partial class ViewPedidoDetalhe
    {
        /// <summary>
        /// The customer address panel the layout's expander reads once, loaded by ds.
        /// </summary>
        public DataTemplate TemplateClienteInfo => new DataTemplate(new ds { parentValues = new object[] { this }, root = this }.LoadDataTemplate);

        /// <summary>
        /// The product row template the layout's list reads once.
        /// </summary>
        public DataTemplate TemplateProduto => LoadDataTemplate();

        private sealed partial class ds
        {
            internal object[] parentValues;
            internal ViewPedidoDetalhe root;
        }
    }
}
