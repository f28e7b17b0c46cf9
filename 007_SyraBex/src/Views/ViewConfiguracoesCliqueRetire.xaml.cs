using ConfiguracaoEntities.Entities.Terminal;
using PedidoEntities.Entities.Pedidos;
using PedidoEntities.Entities.Pedidos.Input;
using Rg.Plugins.Popup.Services;
using SyraBex.Models.Parametros;
using SyraBex.Services;
using SyraBex.Core.Domain;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Events;
using ConfiguracaoEntities.Entities.Usuario;
using SyraBex.Models;
using UsuarioEntities.Entities;
using Xamarin.Essentials;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewConfiguracoesCliqueRetire : BaseContentPage
    {
        /// <summary>
        /// Page for the click-and-collect settings; the markup is compiled at build time because of
        /// the XamlCompilation attribute.
        /// </summary>
        public ViewConfiguracoesCliqueRetire()
        {
            // Must run first, since it builds the page from its markup and named elements stay
            // null until it returns.
            InitializeComponent();
        }
    }
}
