/*
 * Builds the PayPal content page, whose XAML is compiled at build time, by handing seven injected
 * services unchanged to BaseContentPage and then loading the page's markup.
 */
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Core.Abstractions;
using SyraBex.Core.Domain;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPayPal : BaseContentPage
    {
        /// <summary>
        /// Arguments are matched to the base constructor by parameter name, so renaming a base
        /// parameter stops this from compiling.
        /// </summary>
        public ViewPayPal(IClienteService clienteService,
                            IConfiguracaoService configuracaoService,
                            IPedidoService pedidoRepositorio,
                            IPedidoItemService pedidoItemRepositorio,
                            IPedidoDomainService pedidoDomainServico,
                            IPagamentoService pagamentoService,
                            INavigationService navigationService)
            : base(clienteService: clienteService,
                   configuracaoService: configuracaoService,
                   pedidoRepositorio: pedidoRepositorio,
                   pedidoItemRepositorio: pedidoItemRepositorio,
                   pedidoDomainServico: pedidoDomainServico,
                   pagamentoService: pagamentoService,
                   navigationService: navigationService)
        {
            // Runs after the base constructor returns, so the services are already in place when
            // the XAML elements are created.
            InitializeComponent();
        }
    }
}
