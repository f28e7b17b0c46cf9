/*
 * Loads the seller's PagSeguro app choices from the user API, marks the stored choice as selected,
 * then asks the base class for the user's payment gateway to decide whether the screen shows the
 * connected-account fields or the authorization buttons. Initialize runs ReloadData, which fills
 * AplicacoesPagSeguro before calling CheckPaymentSettings, so the authorization state is applied
 * to the newly built items. The partner configuration is fetched last and feeds
 * BotaoConfiguracoesVisible. EmailAuthorization saves the chosen app, opens the PagSeguro
 * authorization page in the browser and reloads the user. RemoveAccount deletes the payment link
 * and returns the screen to the unauthorized state.
 */
using System;
using Flurl.Http;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.Models;
using SyraBex.Services;
using PagamentoEntities.Entities;
using UsuarioEntities;
using Newtonsoft.Json;
using SyraBex.ApiAccess;
using ConfiguracaoEntities.Entities;
using Xamarin.Essentials;
using System.Windows;

namespace SyraBex.ViewModels
{
    public class ViewModelPagSeguro : BaseViewModel
    {
        private int _IdGatewayPagamento;
        private bool visibleFields = false;
        private bool visibleButtons = false;
        private int selectedIdPagSeguro;
        private ObservableCollection<AplicacaoPagSeguro> appsPagSeguro;
        private GatewayPagamento mainObject;
        private ConfiguracaoParceiro configuracaoParceiro;

        public ViewModelPagSeguro(
            INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
             IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ShowPagSeguroSettingsCommand = CreateCommandAsync(ShowPagSeguroSettings);
            EmailAuthorizationCommand = CreateCommandAsync(EmailAuthorization);
            RemoverContaCommand = CreateCommandAsync(RemoveAccount);
            SelectAppPagSeguroCommand = new DelegateCommand<AplicacaoPagSeguro>(SelectAppPagSeguro);

            ReloadDataCommand = CreateCommandAsync(async () => await ReloadData());

            // Starts with an empty collection so Authorized and CheckPaymentSettings can iterate
            // it, and ContemAplicacoes returns false, before the first load finishes.
            AplicacoesPagSeguro = new ObservableCollection<AplicacaoPagSeguro>();
        }

        public ICommand ShowPagSeguroSettingsCommand { get; }
        /// <summary>
        /// Set from the gateway found by CheckPaymentSettings; the setter raises a change notice
        /// only when the id actually changes.
        /// </summary>
        private int IdGatewayPagamento
        {
            get
            {
                return _IdGatewayPagamento;
            }
            set
            {
                if (_IdGatewayPagamento == value)
                    return;
                _IdGatewayPagamento = value;
                OnPropertyChanged("IdGatewayPagamento");
            }
        }
        public bool VisibleFields
        {
            get
            {
                return this.visibleFields;
            }
            set
            {
                bool flag = this.visibleFields == value;
                if (!flag)
                {
                    this.visibleFields = value;
                    // BotaoConfiguracoesVisible is computed from VisibleFields, so its notice is
                    // raised here too; without it a bound settings button would not follow
                    // authorization changes.
                    this.OnPropertyChanged("BotaoConfiguracoesVisible");
                    this.OnPropertyChanged("VisibleFields");
                }
            }
        }
        public bool VisibleButtons
        {
            get
            {
                return this.visibleButtons;
            }
            set
            {
                bool flag = this.visibleButtons == value;
                if (!flag)
                {
                    this.visibleButtons = value;
                    this.OnPropertyChanged("VisibleButtons");
                }
            }
        }
        public ICommand EmailAuthorizationCommand { get; }
        public ICommand RemoverContaCommand { get; }
        public ICommand SelectAppPagSeguroCommand { get; }
        public int SelectedIdPagSeguro
        {
            get
            {
                return this.selectedIdPagSeguro;
            }
            set
            {
                bool flag = this.selectedIdPagSeguro == value;
                if (!flag)
                {
                    this.selectedIdPagSeguro = value;
                    this.OnPropertyChanged("SelectedIdPagSeguro");
                }
            }
        }
        public ObservableCollection<AplicacaoPagSeguro> AplicacoesPagSeguro
        {
            get
            {
                return this.appsPagSeguro;
            }
            set
            {
                // Only a replaced collection is compared and notified; ContemAplicacoes is
                // computed from it, so its notice goes out with each new collection.
                bool flag = Equals(this.AplicacoesPagSeguro, value);
                if (!flag)
                {
                    this.appsPagSeguro = value;
                    this.OnPropertyChanged("ContemAplicacoes");
                    this.OnPropertyChanged("AplicacoesPagSeguro");
                }
            }
        }

        public GatewayPagamento MainObject
        {
            get { return mainObject; }
            set { mainObject = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// False both for a null collection and for an empty one, e.g. when the app list request
        /// returned no items.
        /// </summary>
        public bool ContemAplicacoes
        {
            get
            {
                if (AplicacoesPagSeguro == null)
                    return false;

                return AplicacoesPagSeguro.Any();
            }
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            await ReloadData();
        }

        public async Task CheckPaymentSettings()
        {
            // SetUserGateway fills the base GatewayPagamento for the current user; a non-null
            // result means the account is already integrated.
            await SetUserGateway(UsuarioId);

            // Se estiver integrado
            if (GatewayPagamento != null)
            {
                this.MainObject = GatewayPagamento;
                IdGatewayPagamento = GatewayPagamento.IdGatewayPagamento;
                Authorized(true);
            }
            else
            {
                // When nothing matched the stored app id, the first app becomes the default
                // choice, e.g. a stored id of 7 that is absent from the list leaves item 0
                // selected; the outer check keeps an empty list from being indexed.
                if (AplicacoesPagSeguro.Any())
                    if (!AplicacoesPagSeguro.Any(a => a.Selected))
                        AplicacoesPagSeguro[0].Selected = true;

                Authorized(false);
            }
        }

        /// <summary>
        /// Switches between two exclusive states: authorized shows the fields and hides the
        /// buttons, unauthorized does the reverse, and every loaded app gets the same Autorizado
        /// flag.
        /// </summary>
        public void Authorized(bool is_authorized)
        {
            if (is_authorized)
            {
                foreach (var app in AplicacoesPagSeguro)
                {
                    app.Autorizado = true;
                }
                this.VisibleFields = true;
                this.VisibleButtons = false;
            }
            else
            {
                foreach (var app in AplicacoesPagSeguro)
                {
                    app.Autorizado = false;
                }
                this.VisibleFields = false;
                this.VisibleButtons = true;
            }
        }

        /// <summary>
        /// Partners of type 3 never see the settings button; otherwise it follows VisibleFields,
        /// e.g. an authorized user with no partner configuration or no partner type sees it, an
        /// unauthorized one does not.
        /// </summary>
        public bool BotaoConfiguracoesVisible
{
    get
            {
                if (ConfiguracaoParceiro == null)
                    return VisibleFields;

                if (ConfiguracaoParceiro.ParceiroTipo == null)
                    return VisibleFields;

                if (ConfiguracaoParceiro.ParceiroTipo.IdParceiroTipo == 3)
                    return false;

                return VisibleFields;
            }
        }

        private async Task EmailAuthorization()
        {
            // Runs first so the seller's selected app id is saved before the authorization link is
            // requested.
            var _responseUpdIdPagSeguro = await Put<bool>(
                SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2),
                $"/Usuario/AtualizarPagSeguroApp/{Usuario.IdVendedorUsuario}/{SelectedIdPagSeguro}",
                callerMemberName: "EmailAuthorization"
                );

            var authorizationPagSeguroResponse = await
                Get<AuthorizationPagSeguroResponse>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 2),
                "PagSeguro/ObterAutorizacao", callerMemberName: "EmailAuthorization"
                );

            // The browser opens only when the update returned true and an authorization response
            // came back; both requests have already run by this point, whatever their results.
            if (authorizationPagSeguroResponse != null & _responseUpdIdPagSeguro)
            {
                await OpenBrowser(authorizationPagSeguroResponse.UrlAuthorization);
                // Reloads the user with the stored credentials once the browser call returns.
                await SetUserId(Usuario.IdUsuario, Usuario.Senha);
            }
            else
            {
                await AlertService.DisplayAlertAsync("Houve um problema ao recuperar os detalhes da autorização!\r\n\r\nTente novamente em alguns instantes.");
            }
        }

        private async Task RemoveAccount()
        {
            if (await AlertService.DisplayQuestionAsync("Tem certeza que deseja remover a sua conta? Caso remova, você precisará configurar o seu meio de pagamento novamente"))
            {
                // The Delete call runs on a worker thread and its bool result is waited for here;
                // only true resets the screen through Authorized(false), and false leaves it
                // unchanged.
                if (Task.Run(async () =>
                        await Delete<bool>(
                            SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 2),
                            "Pagamento",
                            callerMemberName: "RemoveAccount"
                            )).Result)
                {
                    Authorized(false);
                }
            }
        }

        public async Task ReloadData()
        {
            // A stored id of 0 falls back to app 1, so a seller with no saved choice starts with
            // the app whose id is 1 selected, if the list contains it.
            SelectedIdPagSeguro = Usuario.IdPagSeguroApp == 0 ? 1 : Usuario.IdPagSeguroApp;

            var pagSeguroApps = await Get<List<PagSeguroApp>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2),
                $"/Usuario/ObterPagSeguroApps/{Usuario.IdVendedorUsuario}", callerMemberName: "ReloadData");

            // When the request yields null, the previous collection and authorization state are
            // kept and CheckPaymentSettings is skipped; the partner configuration is still loaded.
            if (pagSeguroApps != null)
            {
                // Each server app becomes a view item that starts unauthorized; it is selected
                // when its id equals SelectedIdPagSeguro, and an app whose Taxa is 0 or less gets
                // IsNotAppEspecial false.
                AplicacoesPagSeguro = new ObservableCollection<AplicacaoPagSeguro>(pagSeguroApps.Select(i => new AplicacaoPagSeguro()
                {
                    Autorizado = false,
                    Selected = SelectedIdPagSeguro == i.IdPagSeguroApp,
                    Nome = i.AppId,
                    Id = i.IdPagSeguroApp,
                    Dias = i.Dias,
                    Taxa = i.Taxa,
                    IsNotAppEspecial = i.Taxa > 0,
                    MensagemInfo = i.MensagemInfo
                }));

                // Runs after the new items exist, so the Autorizado flags and the default
                // selection land on them and not on the replaced collection.
                await CheckPaymentSettings();
            }

            // Setting this property raises BotaoConfiguracoesVisible, so the button is
            // re-evaluated against the partner type.
            ConfiguracaoParceiro = await GetConfiguracoesParceiro(ApiEnvironment);
        }

        public ConfiguracaoParceiro ConfiguracaoParceiro
        {
            get { return configuracaoParceiro; }
            private set
            {
                if (Equals(configuracaoParceiro, value))
                    return;
                configuracaoParceiro = value;
                OnPropertyChanged("BotaoConfiguracoesVisible");
                OnPropertyChanged("ConfiguracaoParceiro");
            }
        }

        #region Commands

        /// <summary>
        /// Keeps exactly one item selected by clearing every flag first; item must be non-null, and
        /// its Id becomes the value EmailAuthorization sends.
        /// </summary>
        private void SelectAppPagSeguro(AplicacaoPagSeguro item)
        {
            foreach (var app in AplicacoesPagSeguro)
            {
                app.Selected = false;
            }
            item.Selected = true;
            SelectedIdPagSeguro = item.Id;
        }

        private async Task ShowPagSeguroSettings()
        {
            await NavigationService.TryNavigateAsync("ViewPagSeguroConfiguracoes");
        }
        #endregion
    }
}
