using Xamarin.Forms;

namespace SyraBex.Views
{
    public partial class ViewPedidoDetalhe
    {
        /// <summary>
        /// The customer address panel the layout's expander reads once, loaded by ClienteInfoTemplateLoader.
        /// </summary>
        public DataTemplate TemplateClienteInfo => new DataTemplate(new ClienteInfoTemplateLoader { parentValues = new object[] { this }, root = this }.LoadDataTemplate);

        /// <summary>
        /// The product row template the layout's list reads once.
        /// </summary>
        public DataTemplate TemplateProduto => LoadDataTemplate();

        private sealed partial class ClienteInfoTemplateLoader
        {
            internal object[] parentValues;
            internal ViewPedidoDetalhe root;
        }
    }
}
