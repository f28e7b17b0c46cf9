/*
 * Builds the settings menu for the logged-in user and saves two of its switches back to the API.
 * Initialize starts LoadData, which fills Items with seven fixed rows, reads the partner
 * configuration and then replaces Items with rows chosen by profile, custom layout and e-mail.
 * Tapping a row goes through ShowPageCommand to the row's action, while a switch row changes
 * HabilitaBotaoComprar or HabilitarManutencaoEstoque through its SelectAction. The
 * OnPropertyChanged override turns those flag changes into API updates, but only while IsBusy is
 * false, which is why LoadData sets IsBusy around its own flag assignments. CanRunCommand is
 * shared between loading and tapping so neither starts while the other holds it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ConfiguracaoEntities.Entities;
using Microsoft.AppCenter.Analytics;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using UsuarioEntities;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelMenuConfiguracoes : BaseViewModel
    {
        #region Propriedades 

        public ICommand ShowPageCommand { get; }

        public ViewModelMenuConfiguracoes(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // ObservesProperty raises CanExecuteChanged whenever CanRunCommand changes; no
            // can-execute predicate is given here.
            this.ShowPageCommand = new DelegateCommand<ItemConfiguracao>(this.ShowPage).ObservesProperty(() => CanRunCommand);
        }

        /// <summary>
        /// item is read without a null check. Switch rows are skipped because they act through
        /// IsSelected, not a tap. The actions built in LoadData are async lambdas stored as Action,
        /// so Invoke returns at their first await and CanRunCommand becomes true again before
        /// navigation finishes.
        /// </summary>
        private void ShowPage(ItemConfiguracao item) {
            CanRunCommand = false;
            if (!item.IsSwitch) {
                item.ActionToExecute?.Invoke();
            }
            CanRunCommand = true;
        }

        private ObservableCollection<ItemConfiguracao> _items;

        public ObservableCollection<ItemConfiguracao> Items
        {
            get => _items;
            set
            {
                if (Equals(Items, value))
                {
                    return;
                }
                _items = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Overrides

        public override void Initialize(INavigationParameters parameters)
        {
            LoadData().Await();
        }

        #endregion

        public async Task LoadData()
        {
            // A second call while a load, or a tap, holds CanRunCommand returns without doing
            // anything.
            if (!this.CanRunCommand)
            {
                return;
            }

            this.CanRunCommand = false;

            var items = new ObservableCollection<ItemConfiguracao>();
            items.Add(new ItemConfiguracao { Nome = "Temp", Descricao = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Nullam nisi." });
            items.Add(new ItemConfiguracao { Nome = "Temp", Descricao = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Nullam nisi." });
            items.Add(new ItemConfiguracao { Nome = "Temp", Descricao = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Nullam nisi." });
            items.Add(new ItemConfiguracao { Nome = "Temp", Descricao = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Nullam nisi." });
            items.Add(new ItemConfiguracao { Nome = "Temp", Descricao = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Nullam nisi." });
            items.Add(new ItemConfiguracao { Nome = "Temp", Descricao = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Nullam nisi." });
            items.Add(new ItemConfiguracao { Nome = "Temp", Descricao = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Nullam nisi." });

            Items = items;
            // IsBusy is set before the two flags are copied from Usuario, so the override of
            // OnPropertyChanged returns early and these copies are not sent back to the API.
            IsBusy = true;

            HabilitaBotaoComprar = this.Usuario.HabilitarCompraOnLine;
            HabilitarManutencaoEstoque = this.Usuario.HabilitarManutencaoEstoque;

            // The lambda shows an alert when the response it is given reports no Success; the
            // returned result is checked separately below.
            var result = await this.Get<ServiceResponseResult<ConfiguracaoParceiro>>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 2), $"configuracao/configuracaoparceiro/{this.Usuario.IdParceiro}", async (result) => {
                if (!result.Success)
                {
                    await AlertService.DisplayAlertAsync("Houve um problema ao recuperar as configurações do parceiro!");
                }
            });
            
            bool _parceiroHabilitarManutencaoEstoque = false;

            // A null result or a non-Ok code leaves the partner flag false. When the partner
            // enables stock maintenance, the user-level flag is cleared while IsBusy is still
            // true, so the change is not saved, and the stock switch is left out below.
            if (result?.Code == ServiceResponseCode.Ok)
            {
                _parceiroHabilitarManutencaoEstoque = result.Result.HabilitarManutencaoEstoque;

                if (_parceiroHabilitarManutencaoEstoque)
                {
                    this.HabilitarManutencaoEstoque = false;
                }
            }

            var itensMenuConfiguracoes = new ObservableCollection<ItemConfiguracao>();

            // Each navigation lambda is async but typed as Action, so callers cannot await it.
            Action gotoUserData = async () => await this.NavigationService.TryNavigateAsync("ViewUsuarioDados");

            Action gotoMeiosPagamento = async () => await NavigationService.TryNavigateAsync("ViewConfigurarPagamento");

            Action gotoFreteConfiguracoes = async () => await NavigationService.TryNavigateAsync("ViewFreteConfiguracoes");

            Action gotoTextoCompartilhamento = async () => await NavigationService.TryNavigateAsync("ViewConfigurarTextoCompartilhamento");

            Action alternarAmbiente = async () => await this.AlternarAmbiente();

            // Runs after loading, when IsBusy is false, so the flag change is saved by the
            // override of OnPropertyChanged.
            Action<bool> habilitarBotaoComprarAction = (habilitar) =>
            {
                this.HabilitaBotaoComprar = habilitar;
            };

            Action<bool> habilitarManutencaoEstoqueAction = (habilitar) =>
            {
                this.HabilitarManutencaoEstoque = habilitar;
            };

            Action sairAction = async () => await this.Logout(true);

            itensMenuConfiguracoes.Add(new ItemConfiguracao { Nome = "Meus Dados", Descricao = "Adicione suas informações para começar a vender", IsSwitch = false, ActionToExecute = gotoUserData });

            // Profile 1 gets payment, delivery, buy-button and stock rows. For example, with no
            // inactive items, the partner flag false and a non-matching e-mail, there are seven
            // rows: Meus Dados, Meios de Pagamento, Configurações de Entrega, Habilitar Botão
            // Comprar, Habilitar Controle de Estoque, Texto de Compartilhamento, Sair. Any other
            // profile gets three.
            if (this.Usuario.IdPerfilUsuario == 1) {
                itensMenuConfiguracoes.Add(new ItemConfiguracao { Nome = "Meios de Pagamento", Descricao = "Configure seu Meio de Pagamento para começar a vender", IsSwitch = false, ActionToExecute = gotoMeiosPagamento });

                // A null CustomLayout or a null inactive list counts as nothing inactive, so the
                // delivery row is shown.
                if (this.CustomLayout?.ItensMenuInativos == null || !this.CustomLayout.ItensMenuInativos.Any(i => i.Equals("ConfiguracoesEntrega")))
                {
                    itensMenuConfiguracoes.Add(new ItemConfiguracao { Nome = "Configurações de Entrega", Descricao = "Defina quais cidades você realizará a entrega dos seus produtos", IsSwitch = false, ActionToExecute = gotoFreteConfiguracoes });
                }

                // Builds the switch from the current flag through the constructor, so it starts in
                // the right position without firing its callback.
                itensMenuConfiguracoes.Add(new ItemConfiguracao(this.HabilitaBotaoComprar) { Nome = "Habilitar Botão Comprar", Descricao = "O cliente visualiza o botão comprar no seu compartilhamento", IsSwitch = true, SelectAction = habilitarBotaoComprarAction });

                if (!_parceiroHabilitarManutencaoEstoque) {
                    itensMenuConfiguracoes.Add(new ItemConfiguracao(this.HabilitarManutencaoEstoque) { Nome = "Habilitar Controle de Estoque", Descricao = "Controle o estoque de seus produtos individualmente", IsSwitch = true, SelectAction = habilitarManutencaoEstoqueAction });
                }
            }

            itensMenuConfiguracoes.Add(new ItemConfiguracao { Nome = "Texto de Compartilhamento", Descricao = "Defina os textos que serão exibidos ao compartilhar um pedido, produto ou catálogo", IsSwitch = false, ActionToExecute = gotoTextoCompartilhamento });

            // The environment switcher row appears only for accounts whose e-mail has this suffix.
            if (this.Usuario.Email.EndsWith("@devteam.example"))
            {
                itensMenuConfiguracoes.Add(new ItemConfiguracao { Nome = "Alternar ambiente", Descricao = "Alternar ambiente para: Homologação, Produção e Desenvolvimento", IsSwitch = false, ActionToExecute = alternarAmbiente });
            }

            itensMenuConfiguracoes.Add(new ItemConfiguracao { Nome = "Sair", Descricao = "Faz o logoff da sua conta", IsSwitch = false, ActionToExecute = sairAction });

            Items = itensMenuConfiguracoes;
            // IsBusy is cleared before CanRunCommand, so switch changes made from now on are
            // saved.
            IsBusy = false;
            CanRunCommand = true;
        }

        private async Task AlternarAmbiente()
        {
            // The sheet options are the enum member names, which Enum.Parse below converts back
            // without regard to case.
            var environments = Enum.GetValues(typeof(ApiEnvironment)).OfType<object>().Select(o => o.ToString()).ToArray();
            var opcao = await this.AlertService.DisplayActionSheetAsync("Escolha o ambiente que você deseja executar o aplicativo...", "Cancelar", "", environments);

            // A null or empty choice, or any casing of "cancelar", leaves the environment
            // unchanged.
            if (!opcao.IsNullOrEmpty() && opcao.ToLower() != "cancelar")
            {
                var _envEnum = (ApiEnvironment)Enum.Parse(typeof(ApiEnvironment), opcao, true);

                if (_envEnum == this.ApiEnvironment)
                {
                    await this.AlertService.DisplayAlertAsync("Você já está neste ambiente!");
                }
                else
                {
                    if (await this.AlertService.DisplayQuestionAsync($"Confirma a troca do ambiente {this.ApiEnvironment} para o ambiente {_envEnum}?"))
                    {
                        // The new environment is stored before logging out, so the logout runs
                        // with the newly chosen environment.
                        this.ApiEnvironment = _envEnum;
                        await this.DoLogout();
                    }
                }
            }
        }

        private bool _habilitarManutencaoEstoque;
        public bool HabilitarManutencaoEstoque
        {
            get => _habilitarManutencaoEstoque;
            set
            {
                if (_habilitarManutencaoEstoque == value)
                {
                    return;
                }

                _habilitarManutencaoEstoque = value;
                OnPropertyChanged();
            }
        }

        private bool _habilitaBotaoComprar;
        public bool HabilitaBotaoComprar
        {
            get => _habilitaBotaoComprar;
            set
            {
                if (_habilitaBotaoComprar == value)
                {
                    return;
                }

                _habilitaBotaoComprar = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Runs for every property change and calls the base first so bindings update before any
        /// save. A change to either switch sends both current flags: first the user update,
        /// carrying HabilitaBotaoComprar with store pickup forced false, then, only if that
        /// succeeds, the configuration update with the stock flag. On Ok, SetUserId is called with
        /// the user's ids; otherwise the response message is shown. The method is async void, so
        /// each change starts its own save without the setter waiting for it.
        /// </summary>
        protected override async void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (IsBusy)
            {
                return;
            }

            if (propertyName == nameof(this.HabilitaBotaoComprar) || propertyName == nameof(this.HabilitarManutencaoEstoque))
            {
                var entity = new UsuarioAlteracao {
                    Ativo = Usuario.Ativo,
                    HabilitarCompraOnline = HabilitaBotaoComprar,
                    HabilitarRetirarNaLoja = false
                };

                if (await this.Put(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2), "Usuario/Atualizar", entity))
                {
                    var resultConfiguracaoUsuario = await this.Put<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 2), "Configuracao/SetConfiguracaoUsuario", new ConfiguracaoUsuario
                    {
                        HabilitarManutencaoEstoque = this.HabilitarManutencaoEstoque
                    }, (result) => { });

                    // Reads Code without a null check on the response.
                    if (resultConfiguracaoUsuario.Code == ServiceResponseCode.Ok)
                    {
                        await SetUserId(Usuario.IdUsuario, Usuario.Senha);
                    }
                    else
                    {
                        await AlertService.DisplayAlertAsync(resultConfiguracaoUsuario.Message);
                    }
                }
            }
        }
    }
}
