/*
 * Lets the user enter an order discount either as a currency amount or as a percentage, checks it
 * against the user's profile limits and the order total, and returns the result to the previous
 * page. Initialize reads the order and any earlier discount and its type, then derives the user's
 * percentage limit and its amount equivalent. Changing either mode flag, or running the matching
 * command, leads into the selection methods, which prefill the entry with the limit unless
 * ModoEditar is set. AplicarDesconto turns the entry into an amount, validates it, and navigates
 * back with the amount, the mode and the raw entry.
 */
using PedidoEntities;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelPedidoAplicarDesconto : BaseViewModel
    {
        #region PROPERTIES
        /// <summary>
        /// The user's discount limit as a percentage, copied from Usuario.Desconto in Initialize;
        /// it is also the prefill when percentage mode is chosen.
        /// </summary>
        private decimal _descontoPorcentagem;
        /// <summary>
        /// The same limit as an amount of TotalProdutos: a 10% limit on products of 250 gives 25.
        /// It is the prefill for value mode and the cap checked for profile 2.
        /// </summary>
        private decimal _descontoValor;
        private bool _porcentagemSelecionado;
        /// <summary>
        /// The number the user typed, read as an amount or as a percentage depending on which mode
        /// flag is set.
        /// </summary>
        private decimal _descontoAplicado;
        private string _mensagemErro;
        private bool _showErrorMessage;
        /// <summary>
        /// Value mode is the default, so a fresh page starts as an amount entry.
        /// </summary>
        private bool _valorSelecionado = true;
        private PedidoCompleto _pedido;
        /// <summary>
        /// When true, the next selection call keeps DescontoAplicado instead of replacing it with
        /// the limit; every selection call clears it again.
        /// </summary>
        private bool _modoEditar;
        private bool _showMainDescription = true;

        #endregion

        #region COMMANDS
        public ICommand AplicarDescontoCommand { get; }
        public ICommand SelecionaBotaoValorCommand { get; }
        public ICommand SelecionaBotaoPorcentagemCommand { get; }
        #endregion


        public decimal DescontoPorcentagem
        {
            get => _descontoPorcentagem;
            set
            {
                if (decimal.Equals(_descontoPorcentagem, value)) return;
                _descontoPorcentagem = value;
                OnPropertyChanged();
            }
        }

        public decimal DescontoValor
        {
            get => _descontoValor;
            set
            {
                if (decimal.Equals(_descontoValor, value)) return;
                _descontoValor = value;
                OnPropertyChanged();
            }
        }

        public bool PorcentagemSelecionado
        {
            get => _porcentagemSelecionado;
            set
            {
                if (_porcentagemSelecionado == value) return;
                _porcentagemSelecionado = value;
                OnPropertyChanged();
            }
        }

        public bool ValorSelecionado
        {
            get => _valorSelecionado;
            set
            {
                if (_valorSelecionado == value) return;
                _valorSelecionado = value;
                OnPropertyChanged();
            }
        }

        public decimal DescontoAplicado
        {
            get => _descontoAplicado;
            set
            {
                if (decimal.Equals(_descontoAplicado, value)) return;
                _descontoAplicado = value;
                OnPropertyChanged();
            }
        }
        public string MensagemErro
        {
            get => _mensagemErro;
            set
            {
                if (string.Equals(_mensagemErro, value, StringComparison.Ordinal)) return;
                _mensagemErro = value;
                OnPropertyChanged();
            }
        }

        public bool ExibeMensagemErro
        {
            get => _showErrorMessage;
            set
            {
                if (_showErrorMessage == value) return;
                _showErrorMessage = value;
                OnPropertyChanged();
            }
        }

        public bool ExibeDescricaoTitulo
        {
            get => _showMainDescription;
            set
            {
                if (_showMainDescription == value) return;
                _showMainDescription = value;
                OnPropertyChanged();
            }
        }

        public bool ModoEditar
        {
            get => _modoEditar;
            set
            {
                if (_modoEditar == value) return;
                _modoEditar = value;
                OnPropertyChanged();
            }
        }

        #region ctor

        public ViewModelPedidoAplicarDesconto(INavigationService navigationService,
                                              IPageDialogService alertService,
                                              IDialogService dialogService,
                                              IEventAggregator eventAggregator,
                                              ISnackBarService snackBarService,
                                              IPushWooshService pushWooshService) : base(
            navigationService, alertService, dialogService, eventAggregator, snackBarService,pushWooshService)
        {
            AplicarDescontoCommand = new DelegateCommand(async () => { await AplicarDesconto(); });

            SelecionaBotaoValorCommand = new DelegateCommand(SelecionaBotaValor);
            SelecionaBotaoPorcentagemCommand = new DelegateCommand(SelecionaBotaoPorcentagem);
        }
        #endregion

        /// <summary>
        /// Runs the matching selection method on any change of a mode flag, whether it became true
        /// or false, so bound toggles reach the same logic as the commands.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(ValorSelecionado)) { SelecionaBotaValor(); }
            if (propertyName == nameof(PorcentagemSelecionado)) { SelecionaBotaoPorcentagem(); }
        }

        private void LimparBotoes()
        {
        }


        /// <summary>
        /// Prefills the entry with the percentage limit unless an existing discount is being
        /// edited. Clearing ModoEditar afterwards means only the first call after Initialize keeps
        /// the passed value.
        /// </summary>
        public void SelecionaBotaoPorcentagem()
        {
            LimparBotoes();

            if (ModoEditar is false)
            {
                DescontoAplicado = DescontoPorcentagem; 
            }

            ModoEditar = false;
        }


        /// <summary>
        /// Works like the percentage selection, but the prefill is the amount limit DescontoValor.
        /// </summary>
        public void SelecionaBotaValor()
        {
            LimparBotoes();

            if (ModoEditar is false)
            {
                DescontoAplicado = DescontoValor; 
            }

            ModoEditar = false;
        }

        /// <summary>
        /// Turns the entry into a currency amount and validates it; any failed check shows an error
        /// and stays on the page.
        /// </summary>
        async Task AplicarDesconto()
        {
            var valorDesconto = Convert.ToDecimal(DescontoAplicado);

            if (valorDesconto < 0)
            {
                ExibeErro("O valor informado não pode ser negativo.");
                return;
            }

            // Profile 2 is capped by the user's limit in both modes. A percentage becomes an
            // amount, so 8% of 500 is 40. In value mode the entry is compared with DescontoValor
            // rounded to cents, and an entry equal to that rounded cap is replaced by the
            // unrounded cap: with products of 333.33 and a 10% limit, DescontoValor is 33.333, so
            // typing 33.33 passes and 33.333 is sent.
            if (Usuario.IdPerfilUsuario == 2) //consolidacao
            {
                //Verifica se a porcentagem informada é maior que a porcentagem permitida para o usuário.
                if (PorcentagemSelecionado && valorDesconto > (decimal)Usuario.Desconto)
                {
                    ExibeErro("A porcentagem informada é maior que a permitida");
                    return;
                }

                //Define a porcentagem informada para ser aplicada
                if (PorcentagemSelecionado)
                    valorDesconto = _pedido.TotalProdutos * (valorDesconto / 100);

                //Verifica se o valor informado é maior que o permitido
                if (ValorSelecionado && valorDesconto > Math.Round(DescontoValor, 2))
                {
                    ExibeErro("O valor informado é maior que o permitido");
                    return;
                }

                //Define o valor máximo disponível dependendo do usuário atual
                if (ValorSelecionado && valorDesconto == Math.Round(DescontoValor, 2))
                    valorDesconto = DescontoValor;
            }
            else if (Usuario.IdPerfilUsuario == 1) //vendedor
            {
                // Profile 1 has no cap here; a percentage is only converted to an amount. Any
                // other profile keeps the entry as typed.
                if(PorcentagemSelecionado)
                    valorDesconto = _pedido.TotalProdutos * (valorDesconto / 100);
            }

            // Products plus delivery minus the discount must come to at least 1: products of 50,
            // delivery of 5 and a discount of 54.50 leave 0.50 and are rejected.
            if (_pedido.TotalProdutos + _pedido.ValorEntrega - valorDesconto < decimal.One)
            {
                ExibeErro("O valor total do pedido deve ser maior que R$1,00");
                return;
            }

            var tipoDesconto = PorcentagemSelecionado ? "porcentagem" : "valor";

            // Returns the discount amount, the mode name that Initialize reads back as
            // tipoDesconto, and the raw entry as typed.
            await NavigationService.GoBackResultAsync(this, false,
                                                      ("desconto", valorDesconto),
                                                      ("tipoDesconto", tipoDesconto),
                                                      ("valorEntradaDesconto", DescontoAplicado));
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // The order is required, because later steps read TotalProdutos, ValorEntrega and
            // DescontoTotalPedido from it.
            _pedido = parameters.GetValue<PedidoCompleto>("pedidoCompleto");

            //atribui um desconto anterior caso ele já exista.
            if (parameters.ContainsKey("desconto"))
            {
                // Set before the mode flags below, so the selection calls they trigger keep this
                // discount instead of the limit.
                ModoEditar = true;
                DescontoAplicado = parameters.GetValue<decimal>("desconto");
            }

            if (parameters.ContainsKey("tipoDesconto"))
            {
                if (parameters.GetValue<string>("tipoDesconto") == "porcentagem")
                {
                    // Setting the flag already runs SelecionaBotaoPorcentagem through
                    // OnPropertyChanged, so the explicit call runs it a second time with
                    // ModoEditar already cleared. The entry is then replaced by the percentage
                    // worked out from the order's existing discount: 15 of 300 gives 0.05, shown
                    // as 5.
                    PorcentagemSelecionado = true;
                    SelecionaBotaoPorcentagem();
                    //Calcula o percentual do desconto dado.
                    var a = _pedido.DescontoTotalPedido / _pedido.TotalProdutos;
                    DescontoAplicado = a * 100;
                }
                else
                {
                    // ValorSelecionado starts true, so this assignment raises no change; the
                    // explicit call is what uses ModoEditar and keeps the passed discount.
                    ValorSelecionado = true;
                    SelecionaBotaValor();
                }
            }

            DescontoPorcentagem = (decimal)Usuario.Desconto;
            DescontoValor = _pedido.TotalProdutos * (DescontoPorcentagem / 100);

            // Profile 1 hides the title description.
            if (Usuario.IdPerfilUsuario == 1)
                ExibeDescricaoTitulo = false;
        }

        /// <summary>
        /// Only turns the message on; nothing in this class turns it off again.
        /// </summary>
        private void ExibeErro(string erro)
        {
            ExibeMensagemErro = true;
            MensagemErro = erro;
        }

    }
}
