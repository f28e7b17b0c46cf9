using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using UsuarioEntities.MensagemPush;
using SyraBex.Core.Domain;
using SyraBex.Services;
using Xamarin.Essentials;
using SyraBex.ApiAccess;
using UsuarioEntities;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// Shows one push message, marks it as viewed when it opens, and follows its external link or
    /// in-app screen.
    /// </summary>
    public class ViewModelMensagemDetalhes : BaseViewModel
    {

        private ICommand _openLinkCommand;
        public ICommand OpenLinkCommand
        {
            get => _openLinkCommand;
            set
            {
                if (Equals(_openLinkCommand, value)) return;
                _openLinkCommand = value;

                OnPropertyChanged();
            }
        }

        private MensagemPushUsuario _message;
        public MensagemPushUsuario Message
        {
            get => _message;
            set
            {
                if (Equals(_message, value)) return;
                _message = value;

                OnPropertyChanged();
            }
        }

        public ViewModelMensagemDetalhes(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // CanRunCommand is cleared while the link is opening, which blocks repeated taps until
            // the attempt ends.
            OpenLinkCommand = new DelegateCommand(async () => await OpenLinkAsync()).ObservesCanExecute(() => CanRunCommand);
        }

        private async Task OpenLinkAsync()
        {
            try
            {
                CanRunCommand = false;

                // An external link takes priority over an in-app screen. If there is a screen with
                // an empty link, nothing happens and no alert is shown.
                if (!Message.LinkExterno.IsNullOrEmpty())
                {
                    await Browser.OpenAsync(Message.LinkExterno);
                }
                else if (Message.TelaAplicativo != null)
                {
                    if (!Message.TelaAplicativo.LinkNavegacao.IsNullOrEmpty())
                    {
                        // The app URI scheme prefix is removed so the path can be navigated from
                        // the root.
                        var path = Message.TelaAplicativo.LinkNavegacao.Replace("SyraBex:///", "");
                        await NavigationService.NavigateFromRootAsync(path);
                    }
                }
                else
                {
                    await AlertService.DisplayAlertAsync("Ops, houve um problema com o link, tente novamente.");
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                CanRunCommand = true;
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // Message must be passed under this key. A null message would make both the
            // mark-as-read call and the link handling throw.
            Message = parameters.GetValue<MensagemPushUsuario>("mensagemPushUsuario");

            // Marking as read is not awaited here. A failure is reported to the user by
            // ResolveResult with the message given.
            MarkMessageAsReaded().Await();
        }

        private async Task MarkMessageAsReaded()
        {
            var result = await Put<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 1), $"MensagemPush/GravarAcao/{Usuario.IdUsuario}/{Message.IdMensagemPush}/{ETipoRegistroPush.Aberto}");

            await result.ResolveResult("Não foi possível marcar a mensagem como lida!\r\n\r\nTente novamente mais tarde.");
        }
    }
}
