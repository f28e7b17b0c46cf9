/*
 * Backs the sign-up screen for a user who arrives with a public id, a token and a refresh token
 * from navigation, and who types a name, e-mail and phone that carry validation attributes. The
 * register command validates those fields and derives a password from the public id. It posts an
 * encrypted registration string, signs in with the new credentials, updates the profile, stores
 * the new user id, and posts a link record before opening the main page. Initialize must run
 * before the command, because it fills PublicId and builds UserIXDELIO, and Register reads both.
 */
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using UsuarioEntities;
using Xamarin.Forms;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Services;
using SyraBexSegurancaCadastro;

namespace SyraBex.ViewModels
{
    public class ViewModelUsuarioCadastroOAuth : BaseViewModel
    {
        #region Atributos

        private ICommand registerCommand;
        private int idParceiro;
        private string userName;
        private string userEmail;
        private string userPhone;
        private string publicId;
        /// <summary>
        /// The two tokens and PublicId are used only in Initialize, to build the UserIXDELIO record
        /// that is posted after registration.
        /// </summary>
        private string tokenIXDELIO;
        private string refreshTokenIXDELIO;
        private UsuarioVinculoIXDELIO usuarioVinculoIXDELIO;

        #endregion

        #region Propriedades

        /// <summary>
        /// Comando para registrar um novo usuário no banco de dados.
        /// </summary>
        public ICommand RegisterCommand
        {
            get => registerCommand;
            set
            {
                if (Equals(registerCommand, value))
                    return;

                registerCommand = value;
                OnPropertyChanged(nameof(RegisterCommand));
            }
        }

        /// <summary>
        /// Id do parceiro.
        /// </summary>
        public int IdParceiro
        {
            get => idParceiro;
            set
            {
                if (idParceiro == value)
                    return;

                idParceiro = value;
                OnPropertyChanged(nameof(IdParceiro));
            }
        }

        /// <summary>
        /// Nome.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Preencha o campo nome.")]
        public string UserName
        {
            get => userName;
            set
            {
                // The comparison ignores case under the current culture, so an edit that only
                // changes letter case, such as "ana" to "Ana", is neither stored nor announced.
                if (string.Equals(userName, value, StringComparison.CurrentCultureIgnoreCase))
                    return;

                userName = value;
                OnPropertyChanged(nameof(UserName));
            }
        }

        /// <summary>
        /// E-mail.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Preencha o campo e-mail.")]
        [EmailAddress(ErrorMessage = "E-mail inválido.")]
        public string UserEmail
        {
            get => userEmail;
            set
            {
                // Same case-insensitive check as UserName, so an e-mail that differs only in
                // letter case keeps its old spelling.
                if (string.Equals(userEmail, value, StringComparison.CurrentCultureIgnoreCase))
                    return;

                userEmail = value;
                OnPropertyChanged(nameof(UserEmail));
            }
        }

        /// <summary>
        /// Telefone de contato.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Preencha o campo telefone.")]
        [RegularExpression(@"\(\d{2}\)\s\d{5}-\d{4}$", ErrorMessage = "Telefone inválido")]
        public string UserPhone
        {
            // The regular expression attribute must match the whole value, for example "(11)
            // 91234-5678" passes, while "(11) 1234-5678" fails because five digits are required
            // before the dash.
            get => userPhone;
            set
            {
                if (string.Equals(userPhone, value, StringComparison.CurrentCultureIgnoreCase))
                    return;

                userPhone = value;
                OnPropertyChanged(nameof(UserPhone));
            }
        }

        /// <summary>
        /// Chve pública do IXDELIO.
        /// </summary>
        public string PublicId
        {
            get => publicId;
            set
            {
                if (string.Equals(publicId, value, StringComparison.CurrentCultureIgnoreCase))
                    return;

                publicId = value;
                OnPropertyChanged(nameof(PublicId));
            }
        }

        /// <summary>
        /// Token IXDELIO.
        /// </summary>
        public string TokenIXDELIO
        {
            get => tokenIXDELIO;
            set
            {
                // Tokens are also compared without regard to case, so a new token that differs
                // from the stored one only in letter case is not stored.
                if (string.Equals(tokenIXDELIO, value, StringComparison.CurrentCultureIgnoreCase))
                    return;

                tokenIXDELIO = value;
                OnPropertyChanged(nameof(TokenIXDELIO));
            }
        }

        /// <summary>
        /// Refresh Token IXDELIO.
        /// </summary>
        public string RefreshTokenIXDELIO
        {
            get => refreshTokenIXDELIO;
            set
            {
                if (string.Equals(refreshTokenIXDELIO, value, StringComparison.CurrentCultureIgnoreCase))
                    return;

                refreshTokenIXDELIO = value;
                OnPropertyChanged(nameof(RefreshTokenIXDELIO));
            }
        }

        /// <summary>
        /// Propriedade para carregar dados do usuário vinculado ao IXDELIO.
        /// </summary>
        public UsuarioVinculoIXDELIO UserIXDELIO
        {
            get => usuarioVinculoIXDELIO;
            set
            {
                if (Equals(usuarioVinculoIXDELIO, value))
                    return;

                usuarioVinculoIXDELIO = value;
                OnPropertyChanged(nameof(UserIXDELIO));
            }
        }

        #endregion

        public ViewModelUsuarioCadastroOAuth(INavigationService navigationService, IPageDialogService alertService,
            IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService,
            IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // The partner id is read once, at construction, and later becomes the last field of
            // the encrypted registration string.
            IdParceiro = ParceiroServiceAbstraction.GetIdParceiro(ApiEnvironment);

            RegisterCommand = CreateCommandAsync(async () => await Register());
        }

        /// <summary>
        /// Evento nativo, disparado ao abrir a tela.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            // Each key is optional, and a missing key leaves the property unchanged, which is null
            // on a fresh instance.
            if (parameters.ContainsKey("publicid"))
                PublicId = parameters.GetValue<string>("publicid");

            if (parameters.ContainsKey("token"))
                TokenIXDELIO = parameters.GetValue<string>("token");

            if (parameters.ContainsKey("refreshtoken"))
                RefreshTokenIXDELIO = parameters.GetValue<string>("refreshtoken");

            // The record copies the three values as they are now, so later changes to PublicId or
            // the token properties do not reach it.
            UserIXDELIO = new UsuarioVinculoIXDELIO
            {
                PublicId = PublicId,
                Token = TokenIXDELIO,
                Refresh_Token = RefreshTokenIXDELIO
            };
        }

        #region Métodos privados

        #region Register

        /// <summary>
        /// Gera uma senha automática, utilizando os 8 primeiros caracteres da chave pública.
        /// </summary>
        /// <returns></returns>
        private string GeneratePassword()
        {
            // Takes the first eight characters, for example "a1b2c3d4e5" gives "a1b2c3d4", so
            // PublicId must be non-null and at least eight characters long, or this call throws.
            return PublicId.Substring(0, 8);
        }

        /// <summary>
        /// Faz o registro do usuário.
        /// </summary>
        /// <returns></returns>
        private async Task Register()
        {
            await NavigationService.DoTaskWithLoadingAsync(async () =>
            {
                // On failed validation, open popups are cleared and the errors are shown, and no
                // request is sent.
                if (!ValidateProperties())
                {
                    await NavigationService.TryClearPopupStackAsync();

                    await ShowErrorMessages();

                    return;
                }

                var password = GeneratePassword();

                // E-mail, password, phone and partner id are joined in this fixed order with the
                // same separator literal, and the joined string is encrypted as one value.
                var valueEncrypt = new SegurancaCadastro().Encrypt($"{UserEmail}{"|Z@pC0mm3rc3|"}{password}{"|Z@pC0mm3rc3|"}{UserPhone}{"|Z@pC0mm3rc3|"}{IdParceiro}");

                // Passed to the registration post; it raises a generic alert on the main thread
                // whenever the service result reports failure.
                void ErrorCallback(ServiceResult<CadastroResponse> result)
                {
                    if (!result.Success)
                        Device.BeginInvokeOnMainThread(async () => await AlertService.DisplayAlertAsync("Houve um problema ao criar sua conta!\r\n\r\nPor favor, tente novamente em alguns segundos."));
                }

                void ErrorCallback2(ServiceResult<ServiceResponseResult<int>> response)
                {
                    // Only an explicit result of 0 raises the alert; a null response or null inner
                    // result compares as false and stays silent.
                    if (response?.Result?.Result == 0)
                        Device.BeginInvokeOnMainThread(async () => await AlertService.DisplayAlertAsync("Houve um problema ao criar sua conta!\r\n\r\nPor favor, tente novamente em alguns segundos."));
                }

                // The partner setting is forwarded as a query-string flag that controls the
                // welcome e-mail.
                var sendEmailBoasVindas = ParceiroServiceAbstraction.GetSendEmailBoasVindas();

                var result = await Post<CadastroResponse>(SharedFunction.GetUrlApi(UrlApiBase.Usuario),
                    $"usuario/cadastrar?sendEmailBoasVindas={sendEmailBoasVindas}", valueEncrypt, ErrorCallback, false);

                // A null result skips straight to clearing popups, so any message comes only from
                // ErrorCallback.
                if (result is not null)
                {
                    if (result.Sucesso)
                    {
                        // A successful response with user id 0 is treated as no account created
                        // and ends silently.
                        if (result.UsuarioID != 0)
                        {
                            // Signs in with the e-mail and the derived password, so the account
                            // just created gets a token before the update and link calls.
                            var authenticationResult = await GetNewToken(UserEmail, password, false);

                            // The typed name fills both name fields, and the account is marked
                            // active.
                            var updatedUser = new UsuarioAlteracao
                            {
                                Nome = UserName,
                                NomeComercial = UserName,
                                Ativo = true
                            };

                            var result2 = await Put(SharedFunction.GetUrlApi(UrlApiBase.Usuario), "Usuario/Atualizar", updatedUser, true);

                            // Both the sign-in and the update must succeed; otherwise the id is
                            // not stored, no link is posted and the user stays on this screen.
                            if ((authenticationResult?.Success ?? false) && result2)
                            {
                                // Hands the new id and the derived password to SetUserId before
                                // the link is posted.
                                await SetUserId(result.UsuarioID, password);

                                // The user id exists only after registration, so it is added to
                                // the link record here rather than in Initialize.
                                UserIXDELIO.IdUsuario = result.UsuarioID;

                                var result3 = await Post<ServiceResponseResult<int>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario), "ixdelio/InsereVinculoIXDELIO", UserIXDELIO, ErrorCallback2, true);

                                // Navigation to the main page happens only when the link call
                                // answers Ok; any other outcome leaves the screen open.
                                if (result3 is not null && result3.Code == ServiceResponseCode.Ok)
                                    await NavigationService.NavigateToMasterDetailPageAsync();
                            }

                            authenticationResult = null;
                        }
                    }
                    else
                    {
                        // A response with Sucesso false is read as an e-mail already registered,
                        // and the user is asked whether to go to login.
                        if (await AlertService.DisplayQuestionAsync("O e-mail informado já possui cadastro.\r\n\r\nIr para a tela de Login?"))
                            await NavigationService.NavigateToLogin();
                    }
                }

                // Runs on every path that passes validation, so the popup stack is cleared whether
                // registration worked or not.
                await NavigationService.TryClearPopupStackAsync();

                password = null;
                result = null;
            });
        }

        #endregion

        #endregion
    }
}
