/*
 * Drives the modal form that creates or edits a seller (Vendedor) and its permissions. Initialize
 * takes the seller passed as "Seller", marks each permission from the seller's stored permissions,
 * and fills the discount permission. It then removes permissions the logged-in owner may not
 * grant. Each toggle of a permission recomputes MainObject.NivelAcesso through
 * OnPermissionSelectedChanged. SaveSeller checks the discount range and the model, then POSTs a
 * new seller or PUTs an update. After either succeeds it sends a separate PUT for the access
 * level, and only then closes the modal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Essentials;
using Xamarin.Forms;
using SyraBex.ApiAccess;
using SyraBex.Core.Domains.Security;
using SyraBex.Models.Permissoes;
using SyraBex.Services;
using UsuarioEntities;

namespace SyraBex.ViewModels
{
    public class ViewModelVendedorCadastro : BaseViewModel
    {
        public ICommand SaveSellerCommand { get; }
        public ICommand CloseCommand { get; }
        public ICommand PermissionTappedCommand { get; }

        private ObservableCollection<IPermissaoVendedor> _permissions;

        public ObservableCollection<IPermissaoVendedor> Permissions
        {
            get { return _permissions; }
            set
            {
                if (object.Equals(Permissions, value))
                    return;
                _permissions = value;
                OnPropertyChanged("Permissions");
            }
        }

        private Vendedor _mainObject;

        public Vendedor MainObject
        {
            get { return _mainObject; }
            set
            {
                if (object.Equals(_mainObject, value))
                    return;
                _mainObject = value;
                OnPropertyChanged("MainObject");
            }
        }

        public ViewModelVendedorCadastro(INavigationService navigationService, IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            SaveSellerCommand = new DelegateCommand(async () => { await SaveSeller(); });

            CloseCommand = new DelegateCommand(async () => { await Close(); });

            PermissionTappedCommand =
                new DelegateCommand<IPermissaoVendedor>(p => { PermissionTapped(p); });

            // The list starts with three permission objects; the discount one receives the current
            // Usuario. ValidateOwnerPermissions may later shrink this list.
            Permissions = new ObservableCollection<IPermissaoVendedor>
            {
                new PermissaoVendedorProdutos(),
                new PermissaoVendedorMenuCatalogoProdutos(),
                new PermissaoVendedorAplicarDesconto(Usuario)
            };
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // The "Seller" parameter is required: the loop below reads MainObject.Permissoes right
            // away.
            MainObject = parameters.GetValue<Vendedor>("Seller");
            foreach (var p in Permissions)
            {
                p.CheckPermissoes(MainObject.Permissoes);
                // The handler is attached only after CheckPermissoes has run for that permission,
                // so the initial marking happens before this permission's subscription exists.
                p.SelectedChanged += OnPermissionSelectedChanged;
            }

            // Inicializando a permissão de desconto
            try
            {
                // FindLastIndex returns -1 when no permission is named "Aplicar Desconto"; the
                // indexer then throws, as does the cast if the type differs, and the catch logs
                // the error so Initialize continues.
                var indexOfDiscount = Permissions.ToList().FindLastIndex(w => w.Nome.Equals("Aplicar Desconto"));
                var permission = (PermissaoVendedorAplicarDesconto) Permissions[indexOfDiscount];
                // Selected is set after the handler was attached. If the setter raises
                // SelectedChanged, this also recomputes NivelAcesso.
                permission.Selected = MainObject.HabilitaDesconto;
                permission.Valor = Convert.ToDecimal(MainObject.Desconto);
            }
            catch (Exception ex)
            {
                var data = new Dictionary<string, string>
                {
                    {"UserEmail", this.Usuario?.Email},
                    {"Info", "Erro ao inicializar a permissão de desconto em Cadastro/Edição de Vendedores."}
                };
                SharedFunction.LoggingService.LogException(ex);
            }

            // Runs after the discount permission has been filled, so a removed discount entry has
            // already been initialised.
            ValidateOwnerPermissions();
        }

        /// <summary>
        /// Rebuilds NivelAcesso from scratch as the sum of the levels of all selected permissions,
        /// with -1 as the start value. For example, selected levels 2 and 4 give 6, and with
        /// nothing selected the value stays -1. It runs on every SelectedChanged of any permission.
        /// </summary>
        private void OnPermissionSelectedChanged(object sender, EventArgs e)
        {
            try
            {
                MainObject.NivelAcesso = -1;
                foreach (var item in Permissions)
                {
                    if (item.Selected)
                        MainObject.NivelAcesso = MainObject.NivelAcesso == -1
                            ? item.NivelAcesso
                            : MainObject.NivelAcesso + item.NivelAcesso;
                }
            }
            catch (Exception ex)
            {
                SharedFunction.LoggingService.LogException(ex);
            }
        }

        private void ValidateOwnerPermissions()
        {
            // Reads the logged-in owner from the stored user; an empty entry would deserialize
            // to null and throw below.
            var usuario = Usuario;
            var bPermissaoGerenciarProdutos = false;
            if (usuario.Permissoes.Any())
            {
                bPermissaoGerenciarProdutos = usuario.Permissoes.Any(n => n == NivelAcessoUsuario.Administrador ||
                                                                          n == NivelAcessoUsuario.GerenciarProdutos ||
                                                                          n == NivelAcessoUsuario.SAC);
            }

            // For an owner with IdPerfilUsuario 1, the product permission is offered only if the
            // owner holds Administrador, GerenciarProdutos or SAC. First throws if no entry has
            // that name.
            if (usuario.IdPerfilUsuario == 1 && !bPermissaoGerenciarProdutos)
            {
                Permissions.Remove(Permissions.First(w => w.Nome.Equals("Gerenciar Produtos")));
            }

            // Likewise, an owner of that profile without HabilitaDesconto cannot grant the
            // discount permission, so it is removed from the form.
            if (usuario.IdPerfilUsuario == 1 && !usuario.HabilitaDesconto)
            {
                Permissions.Remove(Permissions.First(w => w.Nome.Equals("Aplicar Desconto")));
            }
        }

        private void PermissionTapped(IPermissaoVendedor permission)
        {
            // Toggling Selected goes through the permission's own setter, which is where the level
            // recomputation is hooked.
            permission.Selected = !permission.Selected;
        }

        private async Task Close()
        {
            await NavigationService.TryNavigateModalBackAsync();
        }

        private async Task SaveSeller()
        {
            var success = false;
            var errorMessage =
                "Houve um problema ao salvar o vendedor!\r\n\r\nPor favor, tente novamente em alguns segundos.";

            try
            {
                // Shows the loading page. Every exit below first clears the popup stack so it goes
                // away.
                await NavigationService.TryNavigateAsync("ViewLoading");

                decimal valorDesconto = 0;
                PermissaoVendedorAplicarDesconto permissionDesconto = null;

                // The discount permission may have been removed by ValidateOwnerPermissions, so it
                // is looked up only if present. valorDesconto then stays 0 and HabilitaDesconto is
                // sent as false.
                if (Permissions.Any(p => p.Nome.Equals("Aplicar Desconto")))
                {
                    var index = Permissions.ToList().FindLastIndex(w => w.Nome.Equals("Aplicar Desconto"));
                    permissionDesconto = (PermissaoVendedorAplicarDesconto) Permissions[index];

                    if (permissionDesconto != null)
                    {
                        // The entered value is kept only when positive, even if the permission is
                        // not selected, so an unselected discount may still send a non-zero
                        // ValorDesconto.
                        valorDesconto = permissionDesconto.Valor > 0 ? permissionDesconto.Valor : valorDesconto;

                        if (permissionDesconto.Selected)
                        {
                            // A selected discount must be above 0 and below 99. For example, 98.5
                            // passes, while 99 and 0 are rejected and nothing is saved.
                            if (Convert.ToDecimal(permissionDesconto.Valor) >= 99 ||
                                permissionDesconto.Valor <= 0)
                            {
                                await NavigationService.TryClearPopupStackAsync();
                                await AlertService.DisplayAlertAsync(
                                    "É necessário inserir um valor de desconto entre 1 e 99%");
                                return;
                            }
                        }
                    }
                }

                // Model validation runs only after the discount check has passed.
                if (!ValidateProperties(MainObject))
                {
                    await NavigationService.TryClearPopupStackAsync();
                    await ShowErrorMessages(true, false);
                    return;
                }

                // IdUsuario 0 marks a seller not yet stored, which is created by POST. Any other
                // id is updated by PUT.
                if (MainObject.IdUsuario == 0)
                {
                    var cadastroModel = new VendedorCadastro();
                    cadastroModel.Email = MainObject.Email;
                    cadastroModel.Nome = MainObject.Nome;
                    cadastroModel.Telefone = MainObject.Telefone;
                    cadastroModel.NivelAcesso = MainObject.NivelAcesso;
                    cadastroModel.HabilitaDesconto = permissionDesconto?.Selected ?? false;
                    cadastroModel.ValorDesconto = (float) valorDesconto;

                    cadastroModel.IdParceiro =
                        DependencyService.Get<IMainObjectParceiroInfrastructure>().GetIdParceiro(ApiEnvironment);

                    var retorno = await this.Post<CadastroResponse>(
                        SharedFunction.GetUrlApi(UrlApiBase.Usuario), "Usuario/Cadastrar/Vendedor", cadastroModel);

                    // On creation the server's UsuarioID is written back into MainObject. The
                    // access-level call below builds its URL from that id.
                    if (retorno != null && retorno.Sucesso)
                    {
                        MainObject.IdUsuario = retorno.UsuarioID;
                        success = true;
                    }
                    else
                    {
                        // A server message replaces the generic error text only on the create
                        // path; the update path always shows the default message.
                        errorMessage = !string.IsNullOrEmpty(retorno?.Mensagem) ? retorno.Mensagem : errorMessage;
                    }
                }
                else
                {
                    var patchModel = new VendedorAlteracao();
                    patchModel.IdUsuario = MainObject.IdUsuario;
                    patchModel.Nome = MainObject.Nome;
                    patchModel.Telefone = MainObject.Telefone;
                    patchModel.NivelAcesso = MainObject.NivelAcesso;
                    patchModel.Ativo = MainObject.Ativo;
                    patchModel.HabilitaDesconto = permissionDesconto?.Selected ?? false;
                    patchModel.ValorDesconto = (float) valorDesconto;
                    patchModel.IdParceiro =
                        DependencyService.Get<IMainObjectParceiroInfrastructure>().GetIdParceiro(ApiEnvironment);

                    var retorno = await this.Put<Vendedor>(SharedFunction.GetUrlApi(UrlApiBase.Usuario), $"Usuario/Atualizar/Vendedor",
                        patchModel);

                    // An update counts as successful when the returned seller has a positive
                    // IdUsuario; a null result counts as failure.
                    success = (retorno?.IdUsuario ?? 0) > 0;
                }

                // Access level is saved by its own request after the seller is stored. If it
                // fails, the seller is already saved but the modal stays open with a warning.
                if (success)
                {
                    // atualiza o nível de acesso do usuário do vendedor
                    var retornoNivelAcesso = await this.Put<bool>(SharedFunction.GetUrlApi(UrlApiBase.Usuario),
                        $"Usuario/AtualizaNivelAcessoVendedor/{MainObject.IdUsuario}/{MainObject.NivelAcesso}");

                    if (retornoNivelAcesso)
                    {
                        await NavigationService.TryClearPopupStackAsync();
                        // Returns with refreshList set to true. The seller list reloads on back
                        // navigation when GetIsRefreshList reports true.
                        await NavigationService.TryNavigateModalBackAsync(
                            ("previousModelName", this),
                            ("refreshList", true)
                        );
                    }
                    else
                    {
                        await NavigationService.TryClearPopupStackAsync();
                        await AlertService.DisplayAlertAsync(
                            "Atenção",
                            "Houve um problema ao tentar salvar o nível de acesso do vendedor!\r\n\r\nPor favor, tente novamente em alguns segundos."
                        );
                    }
                }
                else
                {
                    await NavigationService.TryClearPopupStackAsync();
                    await AlertService.DisplayAlertAsync(
                        "Atenção",
                        errorMessage
                    );
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and then shown with the current errorMessage, which on the
                // create path may already hold a server message.
                SharedFunction.LoggingService.LogException(ex);
                await NavigationService.TryClearPopupStackAsync();
                await AlertService.DisplayAlertAsync(
                    "Atenção",
                    errorMessage
                );
            }
        }
    }
}
