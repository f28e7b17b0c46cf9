/*
 * Drives the sign-up screen: it validates e-mail, password and phone, requires the privacy/terms
 * checkbox, sends the three fields and the partner id as one encrypted string, and on success logs
 * in with the same credentials. A loading popup is pushed before the request, and each exit after
 * it clears the popup stack before showing an alert or navigating. Both policy links open the
 * partner's single policy text, and the back command returns to the login screen.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using UsuarioEntities;
using SyraBex.Services;
using SyraBexSegurancaCadastro;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// Sign-up with e-mail, password and phone (login screen "Registre-se"). The account is created
    /// by the same encrypted request as the OAuth sign-up, then the user is logged in.
    /// </summary>
    public class ViewModelUsuarioCadastro : BaseViewModel
    {
        #region Propriedades

        private string _usuarioEmail;
        /// <summary>
        /// Required rejects empty input first, and EmailAddress then checks the format.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Preencha o campo e-mail.")]
        [EmailAddress(ErrorMessage = "E-mail inválido.")]
        public string UsuarioEmail
        {
            get => _usuarioEmail;
            set
            {
                if (_usuarioEmail == value) return;
                _usuarioEmail = value;
                OnPropertyChanged();
            }
        }

        private string _usuarioSenha;
        [Required(AllowEmptyStrings = false, ErrorMessage = "Preencha o campo senha.")]
        [MinLength(4, ErrorMessage = "A senha deve ter no mínimo 4 caracteres.")]
        public string UsuarioSenha
        {
            get => _usuarioSenha;
            set
            {
                if (_usuarioSenha == value) return;
                _usuarioSenha = value;
                OnPropertyChanged();
            }
        }

        private string _usuarioTelefone;
        /// <summary>
        /// RegularExpressionAttribute needs the whole value to match, so "(16) 99123-4567" passes
        /// while "(16) 3123-4567" fails, because it has four digits before the hyphen instead of
        /// five. An empty value is not checked by this rule, so Required is the one that catches
        /// it.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Preencha o campo telefone.")]
        [RegularExpression(@"\(\d{2}\)\s\d{5}-\d{4}$", ErrorMessage = "Telefone inválido")]
        public string UsuarioTelefone
        {
            get => _usuarioTelefone;
            set
            {
                if (_usuarioTelefone == value) return;
                _usuarioTelefone = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This flag has no validation attribute; CriarConta checks it by hand after the other
        /// fields pass.
        /// </summary>
        private bool _aceiteTermoPrivacidade;
        public bool AceiteTermoPrivacidade
        {
            get => _aceiteTermoPrivacidade;
            set
            {
                if (_aceiteTermoPrivacidade == value) return;
                _aceiteTermoPrivacidade = value;
                OnPropertyChanged();
            }
        }

        private bool _isPassword = true;
        public bool IsPassword
        {
            get => _isPassword;
            set
            {
                if (_isPassword == value) return;
                _isPassword = value;
                OnPropertyChanged();
            }
        }

        private bool _pageIsVisible = true;
        public bool PageIsVisible
        {
            get => _pageIsVisible;
            set
            {
                if (_pageIsVisible == value) return;
                _pageIsVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The partner id is looked up again on each read, from the current ApiEnvironment.
        /// </summary>
        public int IdParceiro => ParceiroServiceAbstraction.GetIdParceiro(ApiEnvironment);

        #endregion

        #region Commands

        public ICommand CriarContaCommand { get; }
        public ICommand NavigateToPoliticaPrivacidadeCommand { get; }
        public ICommand NavigateToTermosUsoCommand { get; }
        public ICommand VoltarCommand { get; }

        #endregion

        public ViewModelUsuarioCadastro(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            CriarContaCommand = CreateCommandAsync(CriarConta);
            NavigateToPoliticaPrivacidadeCommand = CreateCommandAsync(MostrarPolitica);
            // The terms-of-use link runs the same method as the privacy link, so both show the
            // same text.
            NavigateToTermosUsoCommand = CreateCommandAsync(MostrarPolitica);
            VoltarCommand = CreateCommandAsync(async () => await NavigationService.NavigateToLogin());
        }

        public override void Initialize(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// The partner's policy (usuario v1 parceiro/{id}/politica) is the one document the app
        /// has for privacy and terms of use; it opens in the generic web view.
        /// </summary>
        private async Task MostrarPolitica()
        {
            var politica = await GetPolitica(IdParceiro);

            // When no policy comes back, the tap does nothing and no message is shown.
            if (politica != null)
                await NavigationService.TryNavigateAsync("ViewWebViewGenerica", ("content", politica.Texto));
        }

        /// <summary>
        /// usuario v2 POST usuario/cadastrar with Encrypt("email|Z@pC0mm3rc3|senha|Z@pC0mm3rc3|telefone|Z@pC0mm3rc3|idParceiro"),
        /// then the usual login. Sucesso false means the e-mail already has an account.
        /// </summary>
        private async Task CriarConta()
        {
            if (!ValidateProperties())
            {
                await ShowErrorMessages();
                return;
            }

            // This check runs only after the fields are valid, so the user first sees any field
            // errors and only then the consent alert.
            if (!AceiteTermoPrivacidade)
            {
                await AlertService.DisplayAlertAsync("Para criar a conta é preciso aceitar as Políticas de Privacidade e os Termos de Uso.");
                return;
            }

            // Everything from here on ends with TryClearPopupStackAsync, which takes this loading
            // screen off the stack before any alert is shown.
            await NavigationService.TryNavigateAsync("ViewLoading");

            var valueEncrypt = new SegurancaCadastro().Encrypt($"{UsuarioEmail}{"|Z@pC0mm3rc3|"}{UsuarioSenha}{"|Z@pC0mm3rc3|"}{UsuarioTelefone}{"|Z@pC0mm3rc3|"}{IdParceiro}");

            // Whether to send the welcome e-mail comes from the partner settings and goes to the
            // server as a query-string flag.
            var sendEmailBoasVindas = ParceiroServiceAbstraction.GetSendEmailBoasVindas();

            var result = await Post<CadastroResponse>(SharedFunction.GetUrlApi(UrlApiBase.Usuario),
                $"usuario/cadastrar?sendEmailBoasVindas={sendEmailBoasVindas}", valueEncrypt, null, false);

            // No response, or a success with UsuarioID 0, counts as a failed sign-up, and the user
            // is asked to retry.
            if (result == null || (result.Sucesso && result.UsuarioID == 0))
            {
                await NavigationService.TryClearPopupStackAsync();
                await AlertService.DisplayAlertAsync("Houve um problema ao criar sua conta!\r\n\r\nPor favor, tente novamente em alguns segundos.");
                return;
            }

            // Sucesso false is read as "e-mail already registered": the user may go to the login
            // screen, with the typed e-mail passed along.
            if (!result.Sucesso)
            {
                await NavigationService.TryClearPopupStackAsync();
                if (await AlertService.DisplayQuestionAsync("O e-mail informado já possui cadastro.\r\n\r\nIr para a tela de Login?"))
                    await NavigationService.NavigateToLogin(UsuarioEmail);
                return;
            }

            // The account already exists at this point, so a failed login here only changes the
            // message; the user is not asked to sign up again.
            var authenticationResult = await GetNewToken(UsuarioEmail, UsuarioSenha, false);

            await NavigationService.TryClearPopupStackAsync();

            // A null authentication result is treated the same as a failed one.
            if (authenticationResult?.Success ?? false)
                await NavigationService.NavigateToMasterDetailPageAsync();
            else
                await AlertService.DisplayAlertAsync("Sua conta foi criada, mas não foi possível entrar agora.\r\n\r\nPor favor, faça o login.");
        }
    }
}
