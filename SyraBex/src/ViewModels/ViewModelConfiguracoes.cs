/*
 * Shows and saves a user's settings for online purchase, pick-up with the seller and stock
 * maintenance. Initialize copies the stored values from Usuario, and CarregaConfigParceiro then
 * fetches the partner's configuration, which may force some toggles off. The OnPropertyChanged
 * override turns every change of the three watched toggles into a save. It first applies the
 * dependencies between toggles, then sends the user update and, if that succeeds, the
 * configuration update. Because saving is tied to property notifications, any assignment that
 * changes a watched value sends requests, including assignments made while loading.
 */
using ConfiguracaoEntities.Entities;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using UsuarioEntities;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains;
using SyraBex.Core.Domains.Security;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelConfiguracoes : BaseViewModel
    {
        bool _compraOnlineIsToggled;
        public bool CompraOnlineIsToggled
        {
            get { return _compraOnlineIsToggled; }
            set
            {
                if (_compraOnlineIsToggled == value)
                {
                    return;
                }

                _compraOnlineIsToggled = value;
                OnPropertyChanged();
            }
        }

        bool _retirarComVendedorIsToggled;
        public bool RetirarComVendedorIsToggled
        {
            get { return _retirarComVendedorIsToggled; }
            set
            {
                if (_retirarComVendedorIsToggled == value)
                {
                    return;
                }

                _retirarComVendedorIsToggled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Derived in OnPropertyChanged. It is not one of the watched names there, so setting it
        /// does not start a save.
        /// </summary>
        bool _habilitarRetirarComVendedor;
        public bool HabilitarRetirarComVendedor
        {
            get { return _habilitarRetirarComVendedor; }
            set
            {
                if (_habilitarRetirarComVendedor == value)
                {
                    return;
                }

                _habilitarRetirarComVendedor = value;
                OnPropertyChanged();
            }
        }

        bool _habilitarManutencaoEstoque;
        public bool HabilitarManutencaoEstoque
        {
            get { return _habilitarManutencaoEstoque; }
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

        /// <summary>
        /// Partner-level flag from the configuration API. When it is true, the user-level
        /// HabilitarManutencaoEstoque is forced off.
        /// </summary>
        bool _parceiroHabilitarManutencaoEstoque;
        public bool ParceiroHabilitarManutencaoEstoque
        {
            get { return _parceiroHabilitarManutencaoEstoque; }
            set
            {
                if (_parceiroHabilitarManutencaoEstoque == value)
                {
                    return;
                }

                _parceiroHabilitarManutencaoEstoque = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True only for users holding VendedorMaster or BOVendedor. It is computed only when the
        /// partner configuration loads with an Ok code.
        /// </summary>
        bool _showRetirarNaLoja;
        public bool ShowRetirarNaLoja
        {
            get { return _showRetirarNaLoja; }
            set
            {
                if (_showRetirarNaLoja == value)
                {
                    return;
                }

                _showRetirarNaLoja = value;
                OnPropertyChanged();
            }
        }

        public ViewModelConfiguracoes(INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService
            )
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            // Setting the field and notifying through the base method skips the save in the
            // override. The field must already hold this value before the next line, whose setter
            // can start a save that reads RetirarComVendedorIsToggled into the update.
            _retirarComVendedorIsToggled = Usuario.HabilitarRetirarNaLoja;
            base.OnPropertyChanged(nameof(RetirarComVendedorIsToggled));
            // Each of these setters saves only when the stored value differs from the current one,
            // because equal values return before notifying.
            CompraOnlineIsToggled = Usuario.HabilitarCompraOnLine;
            RetirarComVendedorIsToggled = Usuario.HabilitarRetirarNaLoja;
            HabilitarManutencaoEstoque = Usuario.HabilitarManutencaoEstoque;

            await CarregaConfigParceiro();
        }

        private async Task CarregaConfigParceiro()
        {
            // Callback handed to Get that only shows an alert when the request fails. The returned
            // response is still checked below.
            void action(ServiceResult<ServiceResponseResult<ConfiguracaoParceiro>> result)
            {
                if (!result.Success)
                {
                    _ = ExtensionMethods.DisplayAlertAsync(AlertService, "Houve um problema ao recuperar as configurações do parceiro!");
                }
            }

            var configPar = await Get<ServiceResponseResult<ConfiguracaoParceiro>>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 2), $"configuracao/configuracaoparceiro/{Usuario.IdParceiro}", action);

            if (configPar != null && configPar.Code == ServiceResponseCode.Ok)
            {
                ParceiroHabilitarManutencaoEstoque = configPar.Result.HabilitarManutencaoEstoque;

                // Turning the user flag off here runs the save in OnPropertyChanged if the flag
                // was true.
                if (ParceiroHabilitarManutencaoEstoque)
                {
                    HabilitarManutencaoEstoque = false;
                }

                // Users without one of these permissions cannot keep pick-up with the seller on.
                // Turning it off is saved like any other change.
                ShowRetirarNaLoja = Usuario.Permissoes.Any(p => p == NivelAcessoUsuario.VendedorMaster || p == NivelAcessoUsuario.BOVendedor);
                if (!ShowRetirarNaLoja)
                {
                    RetirarComVendedorIsToggled = false;
                }
            }
        }

        /// <summary>
        /// async void, so the setter returns before the requests finish. The base call comes first,
        /// so bindings update before any network work.
        /// </summary>
        protected override async void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(CompraOnlineIsToggled) 
                || propertyName == nameof(RetirarComVendedorIsToggled)
                || propertyName == nameof(HabilitarManutencaoEstoque)
                )
            {
                // Pick-up needs online purchase. If pick-up was on, this assignment re-enters the
                // override, which saves with both toggles off, and the outer call then saves the
                // same values again.
                if (CompraOnlineIsToggled == false)
                {
                    RetirarComVendedorIsToggled = false;
                }

                // Example: with an empty CEP this is false even when online purchase is on. With a
                // CEP and online purchase on, it is true.
                HabilitarRetirarComVendedor = !Usuario.CEP.IsNullOrEmpty() && CompraOnlineIsToggled;

                // The user update carries only the two purchase toggles plus the existing Ativo
                // value. The stock flag travels in the second request.
                var usuarioAlterado = new UsuarioAlteracao()
                {
                    Ativo = Usuario.Ativo,
                    HabilitarCompraOnline = CompraOnlineIsToggled,
                    HabilitarRetirarNaLoja = RetirarComVendedorIsToggled
                };

                var user = await Put(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2), "Usuario/Atualizar", usuarioAlterado, true);

                // The configuration update is sent only after the user update reports success.
                if (user)
                {
                    // Empty callback, because the response Code is checked after the call instead.
                    void action(ServiceResult<ServiceResponse> result)
                    {
                        ;
                    };

                    var result = await Put<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 2), "Configuracao/SetConfiguracaoUsuario", new ConfiguracaoUsuario { HabilitarManutencaoEstoque = HabilitarManutencaoEstoque }, action);

                    // On Ok, SetUserId is called with the stored id and password. Otherwise the
                    // server's message is shown as an alert.
                    if (result.Code == ServiceResponseCode.Ok)
                    {
                        await SetUserId(Usuario.IdUsuario, Usuario.Senha);
                    }
                    else
                    {
                        await ExtensionMethods.DisplayAlertAsync(AlertService, result.Message);
                    }
                }
            }
        }
    }
}
