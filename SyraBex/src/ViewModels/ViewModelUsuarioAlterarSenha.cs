/*
 * Lets the user change their password from a popup: the current and new passwords are validated,
 * sent together with the stored user's id to the user API, and, only after the server accepts
 * them, the saved credentials are updated, the popup is closed and a confirmation appears. The two
 * commands are built once in the constructor, and Initialize reads no navigation parameters, so
 * the popup needs none.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using UsuarioEntities;
using SyraBex.Core.Domain;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// The password-change popup opened from the user data screen. On success the stored user is
    /// reloaded with the new password, which the silent re-login uses.
    /// </summary>
    public class ViewModelUsuarioAlterarSenha : BaseViewModel
    {
        #region Propriedades

        private string _senhaAtual;
        /// <summary>
        /// AllowEmptyStrings = false makes null, "" and whitespace-only input fail this rule.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "A senha atual é obrigatório")]
        public string SenhaAtual
        {
            get => _senhaAtual;
            set
            {
                // The equality guard keeps PropertyChanged from being raised again when the
                // binding writes back the value it just read.
                if (_senhaAtual == value) return;
                _senhaAtual = value;
                OnPropertyChanged();
            }
        }

        private string _senhaNova;
        [Required(AllowEmptyStrings = false, ErrorMessage = "A nova senha é obrigatório")]
        [MinLength(4, ErrorMessage = "A senha deve ter no mínimo 4 caracteres.")]
        public string SenhaNova
        {
            get => _senhaNova;
            set
            {
                if (_senhaNova == value) return;
                _senhaNova = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true and nothing in this class changes it, so any toggle comes from the bound
        /// view; IsPasswordNew works the same way.
        /// </summary>
        private bool _isPasswordCurrent = true;
        public bool IsPasswordCurrent
        {
            get => _isPasswordCurrent;
            set
            {
                if (_isPasswordCurrent == value) return;
                _isPasswordCurrent = value;
                OnPropertyChanged();
            }
        }

        private bool _isPasswordNew = true;
        public bool IsPasswordNew
        {
            get => _isPasswordNew;
            set
            {
                if (_isPasswordNew == value) return;
                _isPasswordNew = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Commands

        public ICommand ChangePasswordCommand { get; }
        public ICommand ClosePopUpCommand { get; }

        #endregion

        public ViewModelUsuarioAlterarSenha(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // Both commands come from CreateCommandAsync, and closing the popup is just a back
            // navigation with no result passed.
            ChangePasswordCommand = CreateCommandAsync(AlterarSenha);
            ClosePopUpCommand = CreateCommandAsync(async () => await NavigationService.TryNavigateBackAsync());
        }

        public override void Initialize(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// usuario v2 PUT Usuario/AtualizarSenha with AtualizarSenhaV2; a non-Ok answer shows the
        /// server's message and keeps the popup open.
        /// </summary>
        private async Task AlterarSenha()
        {
            // Invalid input stops here, before any request is sent, and only the validation
            // messages are shown.
            if (!ValidateProperties())
            {
                await ShowErrorMessages();
                return;
            }

            // Usuario is read once, so the id sent to the server and the id stored on success come
            // from the same object, even if Usuario changes during the await.
            var usuario = Usuario;
            var senha = new AtualizarSenhaV2
            {
                IdUsuario = usuario.IdUsuario,
                SenhaAtual = SenhaAtual,
                NovaSenha = SenhaNova
            };

            var result = await Put<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Usuario), "Usuario/AtualizarSenha", senha);

            // The block runs only when ResolveResult returns true; otherwise the popup stays open
            // with the typed values, so the user can retry.
            if (await ResolveResult(result, "Não foi possível alterar a senha!\r\n\r\nTente novamente em alguns instantes."))
            {
                // The stored password is updated before the popup closes, so a later silent
                // re-login never uses the old one; the snack bar comes last and appears over the
                // page beneath.
                await SetUserId(usuario.IdUsuario, SenhaNova);
                await NavigationService.TryNavigateBackAsync();
                SnackBarService.Notify("Senha alterada com sucesso.", SnackBarDuration.Short);
            }
        }
    }
}
