/*
 * Loads the signed-in user's profile from the API, lets the screen edit it, validates it and saves
 * it back. Initialize runs ReloadData, which fills MainObject and the display state derived from
 * it: the photo flags, the person type and the email as loaded. FindAddress fills the address
 * fields from a CEP lookup, and FotoUsuario attaches a local photo. SaveUsuario runs ValidateUser,
 * then UpdateUserAsync, which builds the request through GetEditedUser and ProcessAndSetUserImage.
 * UpdateUserAsync reports success to SaveUsuario through m_Saved, and CanExecuteCommand disables
 * the save and password commands while either one runs.
 */
using System;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Core.Domain.Util;
using SyraBex.Core.Domains.Security;
using SyraBex.Services;
using UsuarioEntities;

using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Essentials;
using System.Collections.Generic;
using ConfiguracaoEntities;
using ConfiguracaoEntities.Entities;
using Prism.Services.Dialogs;
using System.IO;
using System.Linq;
using Prism.Services.Dialogs.Popups;

namespace SyraBex.ViewModels
{
    public class ViewModelUsuarioDados : BaseViewModel
    {
        #region Properties

        public ICommand FotoUsuarioCommand { get; }
        public ICommand SaveUsuarioCommand { get; }
        public ICommand ChangePasswordCommand { get; }
        public ICommand SelectPFCommand { get; }
        public ICommand SelectPJCommand { get; }
        public ICommand FindAddressCommand { get; }

        /// <summary>
        /// True while the user has no photo of their own. ReloadData sets it from an empty Foto,
        /// and AdicionaImagem clears it once a local file is attached.
        /// </summary>
        public bool UsuarioImagem
        {
            get
            {
                return usuarioImagem;
            }
            private set
            {
                if (usuarioImagem != value)
                {
                    usuarioImagem = value;
                    OnPropertyChanged(nameof(UsuarioImagem));
                }
            }
        }

        /// <summary>
        /// Imagem da logomarca do usuario atual, é setada na ViewModelUsuarioDados apenas
        /// </summary>
        public string UsuarioImagemLogomarca
        {
            get
            {
                return imagemLogomarca;
            }
            set
            {
                if (!string.Equals(imagemLogomarca, value))
                {
                    imagemLogomarca = value;
                    OnPropertyChanged(nameof(UsuarioImagemLogomarca));
                }
            }
        }
        /// <summary>
        /// Holds the email as it was loaded, so UpdateUserAsync can tell whether the user changed
        /// it and needs the separate email update.
        /// </summary>
        private string CurrentUserEmail
        {
            get
            {
                return currentUserEmail;
            }
            set
            {
                if (!string.Equals(currentUserEmail, value))
                {
                    currentUserEmail = value;
                    OnPropertyChanged(nameof(CurrentUserEmail));
                }
            }
        }

        /// <summary>
        /// The setter only notifies when the reference changes. Code that edits fields of the same
        /// instance, as FindAddress does, must raise the notification itself.
        /// </summary>
        public Usuario MainObject
        {
            get
            {
                return mainObject;
            }
            set
            {
                if (!Equals(mainObject, value))
                {
                    mainObject = value;
                    OnPropertyChanged(nameof(MainObject));
                }
            }
        }

        public List<string> States
        {
            get
            {
                return states;
            }
            set
            {
                if (!Equals(States, value))
                {
                    states = value;
                    OnPropertyChanged(nameof(States));
                }
            }
        }

        /// <summary>
        /// IsPessoaJuridica is derived from this value, so the setter raises change notifications
        /// for both names.
        /// </summary>
        public bool IsPessoaFisica
        {
            get
            {
                return isPessoaFisica;
            }
            set
            {
                if (isPessoaFisica != value)
                {
                    isPessoaFisica = value;
                    OnPropertyChanged(nameof(IsPessoaJuridica));
                    OnPropertyChanged(nameof(IsPessoaFisica));
                }
            }
        }

        public bool IsPessoaJuridica
        {
            get
            {
                return !IsPessoaFisica;
            }
        }
        public PopupDialogService PopupDialogService { get; }

        private bool usuarioImagem;
        private string imagemLogomarca;
        private string currentUserEmail;
        private Usuario mainObject;
        private List<string> states;
        private bool isPessoaFisica;
        /// <summary>
        /// Set by UpdateUserAsync and read by SaveUsuario right after it, to decide whether to
        /// leave the screen.
        /// </summary>
        private bool m_Saved;

        #endregion

        #region Constructor

        /// <summary>
        /// The states list holds the 27 abbreviations of the Brazilian states plus DF. It is
        /// assigned to the field directly, so no notification is raised during construction.
        /// </summary>
        public ViewModelUsuarioDados(
            INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService, PopupDialogService popupDialogService)
            : base(
                  navigationService,
                  alertService,
                  dialogService,
                  eventAggregator,
                  snackBarService,
                  pushWooshService
                  )
        {
            // Carregar States 
            this.states = new List<string>()
            { "AC", "AL", "AP", "AM", "BA", "CE", "DF", "ES", "GO", "MA", "MT", "MS", "MG", "PA", "PB", "PR", "PE", "PI", "RJ", "RN", "RS", "RO", "RR", "SC", "SP", "SE", "TO" };

            // Set Commands
            this.FotoUsuarioCommand = new DelegateCommand(
                async () => { await FotoUsuario(); });

            // Save and change-password both observe CanExecuteCommand, so each is disabled while
            // either one runs. The photo and address commands are not gated.
            this.SaveUsuarioCommand = new DelegateCommand(SaveUsuario)
                .ObservesCanExecute(() => CanExecuteCommand);

            this.ChangePasswordCommand = new DelegateCommand(
                async () => { await ChangePassword(); })
                .ObservesCanExecute(() => CanExecuteCommand);

            this.FindAddressCommand = new DelegateCommand(async () => 
            { 
                await FindAddress(); 
            });

            // ReloadDataCommand comes from the base class. Here it is bound to the same reload
            // that Initialize uses.
            this.ReloadDataCommand = new DelegateCommand(async () =>
            {
                await ReloadData();
            });

            this.PopupDialogService = popupDialogService;
        }

        #endregion

        #region Commands

        /// <summary>
        /// This is async void, so an exception thrown in ReloadData is not returned to the
        /// navigation caller.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            await ReloadData();
        }

        private async Task ReloadData()
        {
            var idParceiro = ParceiroServiceAbstraction.GetIdParceiro(this.ApiEnvironment);
            // The API answers with a list. Only the first user is kept, and MainObject becomes
            // null if the response or the list is null or empty.
            MainObject = (await Get<List<Usuario>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario), $"Usuario/BuscarPorID?id={this.UsuarioId}&idParceiro={idParceiro}"))
                ?.FirstOrDefault();
            if (MainObject is not null)
            {
                UsuarioImagem = MainObject.Foto.IsNullOrEmpty();
                UsuarioImagemLogomarca = MainObject.Foto;
                // Any TipoPessoa other than 'J', such as 'F' or an unset value, is treated as
                // pessoa física.
                IsPessoaFisica = MainObject.TipoPessoa != 'J';
                this.CurrentUserEmail = MainObject.Email;
            }
            else
            {
                // With no user loaded, the screen shows the placeholder image, defaults to pessoa
                // jurídica and keeps an empty loaded email.
                UsuarioImagem = true;
                UsuarioImagemLogomarca = "user_circle_solid.png";
                IsPessoaFisica = false;
                this.CurrentUserEmail = string.Empty;
            }
            // The setter skips notification when the value did not change, so this forces bound
            // views to re-read the person type after every reload.
            this.OnPropertyChanged(nameof(IsPessoaFisica));
        }

        private async Task FindAddress()
        {

            string cep = MainObject?.CEP;

            // Only a masked CEP of nine characters is looked up, such as "12345-678". The hyphen
            // is removed before the request, leaving eight digits.
            if (!string.IsNullOrEmpty(cep) && cep.Length == 9)
            {

                // Passed to the base Get so that a failed request shows the same snackbar as an
                // exception does.
                Action<SyraBex.ApiAccess.ServiceResult<ViaCepService>> callBackError = ret =>
                {
                    this.SnackBarService.Notify($"Não foi possível encontrar o cep.", SnackBarDuration.Short);
                };
                try
                {
                    var ret = await base.Get<ViaCepService>(ViaCepService.wsaddress_base, ViaCepService.wsaddress_method(cep.Replace("-", "")), callBackError, false);
                    if (ret != null)
                    {
                        // When the lookup returns no street, street and neighbourhood are blanked
                        // rather than left from the previous address. Number and complement are
                        // always cleared, because they belonged to the old address.
                        if (!string.IsNullOrEmpty(ret.logradouro))
                        {
                            MainObject.Endereco = ret.logradouro;
                            MainObject.Bairro = ret.bairro;
                        }
                        else
                        {
                            MainObject.Endereco = "";
                            MainObject.Bairro = "";
                        }

                        MainObject.Numero = "";
                        MainObject.Complemento = "";
                        MainObject.Cidade = ret.localidade;
                        MainObject.Estado = ret.uf;
                    }

                    // MainObject is the same instance after the edits, so its setter would not
                    // notify. This tells the bindings to re-read the address fields.
                    OnPropertyChanged(nameof(MainObject));

                }
                catch (Exception ex)
                {
                    this.SnackBarService.Notify($"Não foi possível encontrar o cep.", SnackBarDuration.Short);
                    return;
                }
            }
            else
            {
                await this.AlertService.DisplayAlertAsync("Por favor informe um CEP válido.");
                return;
            }
        }

        /// <summary>
        /// Returns the labels of the address fields that are empty, in the order CEP, street,
        /// number, neighbourhood, city, state. For example, a user missing only Numero and Cidade
        /// gives ["número do endereço", "cidade"]. An empty list means the address is complete.
        /// </summary>
        public List<string> ValidateFillAddress(Usuario user)
        {
            List<string> invalidFieldNames = new();

            if (user.CEP.IsNullOrEmpty())
                invalidFieldNames.Add("CEP");
            if (user.Endereco.IsNullOrEmpty())
                invalidFieldNames.Add("endereço");
            if (user.Numero.IsNullOrEmpty())
                invalidFieldNames.Add("número do endereço");
            if (user.Bairro.IsNullOrEmpty())
                invalidFieldNames.Add("bairro");
            if (user.Cidade.IsNullOrEmpty())
                invalidFieldNames.Add("cidade");
            if (user.Estado.IsNullOrEmpty())
                invalidFieldNames.Add("estado");

            return invalidFieldNames;
        }

        /// <summary>
        /// Only a path to an existing file is accepted. It is stored in both MainObject.Foto and
        /// the logo property, and the placeholder flag is cleared.
        /// </summary>
        private void AdicionaImagem(string pathImagem)
        {
            if (!string.IsNullOrEmpty(pathImagem) && File.Exists(pathImagem))
            {
                this.MainObject.Foto = pathImagem;
                this.UsuarioImagemLogomarca = pathImagem;
                UsuarioImagem = false;
            }
        }

        /// <summary>
        /// An empty path from SharedFunction.GetImage leaves the current photo unchanged.
        /// </summary>
        public async Task FotoUsuario()
        {
            // Capturar foto
            var photoPath = await SharedFunction.GetImage(this);
            if (!photoPath.IsNullOrEmpty())
                AdicionaImagem(photoPath);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing one alert and returning
        /// false.
        /// </summary>
        private async Task<bool> ValidateUser()
        {
            if (MainObject == null)
            {
                await AlertService.DisplayAlertAsync("Houve um problema com sua operação, tente novamente.");
                return false;
            }

            if (string.IsNullOrEmpty(MainObject.Nome))
            {
                await AlertService.DisplayAlertAsync("Nome é obrigatório.");
                return false;
            }

            if (string.IsNullOrEmpty(MainObject.Email))
            {
                await AlertService.DisplayAlertAsync("E-mail é obrigatório.");
                return false;
            }

            if (!Util.ValidaEmail(MainObject.Email))
            {
                await AlertService.DisplayAlertAsync("O e-mail informado está incorreto. Por favor, corrija os dados!");
                return false;
            }

            if (string.IsNullOrEmpty(MainObject.Telefone))
            {
                await AlertService.DisplayAlertAsync("Telefone é obrigatório.");
                return false;
            }

            bool isCnpjCpfFill = !string.IsNullOrEmpty(MainObject.CNPJCPF);
            bool isCnpjFill = !string.IsNullOrEmpty(MainObject.CNPJ);
            // A document is validated only when the field for the current person type is filled.
            // Pessoa física uses CNPJCPF and pessoa jurídica uses CNPJ, and an empty field is
            // allowed.
            if ((IsPessoaFisica && isCnpjCpfFill) || (IsPessoaJuridica && isCnpjFill))
            {
                var cpfCnpj = IsPessoaFisica ? MainObject.CNPJCPF : MainObject.CNPJ;
                if (!Util.ValidaCPFCNPJ(cpfCnpj))
                {
                    await AlertService.DisplayAlertAsync("CPF/CNPJ inválido. Por favor, corrija seus dados!");
                    return false;
                }
            }

            // Length counts every character, including mask characters. A 14-character value such
            // as "(11) 2345-6789" passes, while a 13-character one fails.
            if (MainObject.Telefone.Length < 14)
            {
                await AlertService.DisplayAlertAsync("Informe um telefone válido.");
                return false;
            }

            return true;
        }

        private async Task UpdateUserAsync()
        {
            try
            {
                // GetEditedUser replaces MainObject.Foto with base64 content. Every branch below
                // therefore restores Foto from UsuarioImagemLogomarca, which still holds the path
                // or URL.
                var usuarioAlterado = GetEditedUser();

                if (await Put(SharedFunction.GetUrlApi(UrlApiBase.Usuario), $"Usuario/Atualizar", usuarioAlterado))
                {
                    MainObject.Foto = this.UsuarioImagemLogomarca;
                    m_Saved = true;

                    // The email is saved through its own endpoint, only when it differs from the
                    // email as loaded. A failed or null response undoes m_Saved and returns before
                    // the preferences are refreshed.
                    if (!CurrentUserEmail.Equals(MainObject.Email))
                    {
                        var serverResult = await Put<Core.Domain.ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Usuario),
                            $"Usuario/AtualizarEmailUsuario?IdUsuario={MainObject.IdUsuario}&Email={Uri.EscapeDataString(MainObject.Email)}");

                        if (serverResult == null || serverResult.Code != ServiceResponseCode.Ok)
                        {
                            m_Saved = false;
                            await AlertService.DisplayAlertAsync(serverResult?.Message ?? "Ocorreu um erro ao salvar o e-mail");
                            return;
                        }

                        // Keeps the push service's email in step with the new address, but only
                        // after the server has accepted it.
                        PushWooshService.SetEmail(MainObject.Email);
                    }

                    // Atualizar as Preferencias
                    await SetUserId(Usuario.IdUsuario, Usuario.Senha);
                }
                else
                {
                    // A false result from Put keeps m_Saved false, so SaveUsuario stays on this
                    // screen.
                    MainObject.Foto = this.UsuarioImagemLogomarca;
                    await AlertService.DisplayAlertAsync("Seus dados não foram alterados.");
                }
            }
            catch (Exception ex)
            {
                MainObject.Foto = this.UsuarioImagemLogomarca;
                m_Saved = false;
                await AlertService.DisplayAlertAsync("Seus dados não foram alterados.");
            }
        }

        /// <summary>
        /// CanExecuteCommand is turned off first and turned back on at each exit. Validation
        /// failures return early, before the loading view is shown.
        /// </summary>
        private async void SaveUsuario()
        {
            CanExecuteCommand = false;

            if (!await ValidateUser())
            {
                CanExecuteCommand = true;
                return;
            }

            m_Saved = false;
            // The loading view stays up for the whole update and is removed by clearing the popup
            // stack, whether or not the update succeeded.
            await NavigationService.NavigateAsync("ViewLoading");
            await UpdateUserAsync();
            await NavigationService.TryClearPopupStackAsync();

            // The app leaves for the master-detail page only when UpdateUserAsync reported success
            // through m_Saved.
            if (m_Saved)
            {
                await NavigationService.NavigateToMasterDetailPageAsync();
            }
            CanExecuteCommand = true;
        }

        private async Task ChangePassword()
        {
            CanExecuteCommand = false;
            ConfiguracaoParceiro configuracoes 
                = await this.GetConfiguracoesParceiro(this.ApiEnvironment);
            // When the partner configuration has no password-change URL, or cannot be loaded, the
            // in-app page opens. Otherwise that URL opens in the browser.
            if (string.IsNullOrEmpty(configuracoes?.UrlAlteracaoSenha))
                await NavigationService.TryNavigateAsync("ViewUsuarioAlterarSenha");
            else
                await OpenBrowser(configuracoes?.UrlAlteracaoSenha);
            CanExecuteCommand = true;
        }

        private UsuarioAlteracao GetEditedUser()
        {
            // This must run before the request is built, because it swaps MainObject.Foto for the
            // base64 content and sets FotoExt.
            ProcessAndSetUserImage();

            var result = new UsuarioAlteracao()
            {
                NomeComercial = MainObject.NomeComercial,
                Nome = MainObject.Nome,
                Telefone = MainObject.Telefone,
                Foto = MainObject.Foto,
                FotoExt = MainObject.FotoExt,
                CNPJCPF = string.Empty,
                CNPJ = string.Empty,

                CEP = MainObject.CEP,
                Endereco = MainObject.Endereco,
                Numero = MainObject.Numero,
                Complemento = MainObject.Complemento,
                Bairro = MainObject.Bairro,
                Cidade = MainObject.Cidade,
                Estado = MainObject.Estado,

                Ativo = MainObject.Ativo,
                Segmento = MainObject.Segmento,
                TipoPessoa = MainObject.TipoPessoa,

                HabilitarCompraOnline = MainObject.HabilitarCompraOnLine,
                HabilitarRetirarNaLoja = MainObject.HabilitarRetirarNaLoja,
                IdParceiro = MainObject.IdParceiro
            };
            // The person type sent comes from the toggle, not from the loaded TipoPessoa, and only
            // the matching document is sent. For example, a user loaded as 'J' who switched to
            // física is sent as 'F', with CNPJCPF filled and CNPJ empty.
            if (IsPessoaFisica)
            {
                result.TipoPessoa = 'F';
                result.CNPJCPF = MainObject.CNPJCPF;
            }
            else
            {
                result.TipoPessoa = 'J';
                result.CNPJ = MainObject.CNPJ;
            }

            return result;
        }

        /// <summary>
        /// Turns a local photo path into base64 content plus the extension without its dot; for
        /// example, photo.jpg gives FotoExt "jpg". A photo that starts with http, in any case, or a
        /// null or empty logo image is sent as a null Foto.
        /// </summary>
        private void ProcessAndSetUserImage()
        {
            if (string.IsNullOrEmpty(UsuarioImagemLogomarca) || MainObject.Foto.ToLower().StartsWith("http"))
            {
                MainObject.Foto = null;
                return;
            }

            // The path is copied into the logo property before Foto is overwritten.
            // UpdateUserAsync later uses that copy to restore Foto.
            UsuarioImagemLogomarca = MainObject.Foto;
            MainObject.FotoExt = Path.GetExtension(MainObject.Foto).Replace(".", "");
            // Reads the whole file into memory before encoding it, so a large photo produces a
            // large request.
            MainObject.Foto = Convert.ToBase64String(File.ReadAllBytes(MainObject.Foto));
        }

        #endregion
    }
}
