/*
 * Loads the current user's push messages into a bindable list and opens a detail page for a tapped
 * message. Initialize publishes PushMessageListOpened and then loads the list, and returning to
 * the page by back navigation loads it again. ReloadData fetches the messages from the user API
 * and refills Messages, then sets ShowEmptyView. Tapping an item passes it under the key
 * "mensagemPushUsuario" while CanExecuteCommand is off.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using UsuarioEntities.MensagemPush;
using SyraBex.Core.Domain;
using SyraBex.EventAggregatorEvents;
using SyraBex.Services;
using SyraBex.ApiAccess;
using SyraBex.Views;

namespace SyraBex.ViewModels
{
    public class ViewModelMensagensLista : BaseViewModel
    {
        private ICommand _itemTappedCommand;
        public ICommand ItemTappedCommand
        {
            get => _itemTappedCommand;
            private set
            {
                if (Equals(_itemTappedCommand, value)) return;
                _itemTappedCommand = value;

                OnPropertyChanged();
            }
        }

        private ObservableCollection<MensagemPushUsuario> _messages = new ObservableCollection<MensagemPushUsuario>();
        public ObservableCollection<MensagemPushUsuario> Messages
        {
            get => _messages;
            set
            {
                // Assigning the same collection instance raises no change notification.
                if (Equals(Messages, value)) return;
                _messages = value;

                OnPropertyChanged();
            }
        }

        private bool _showEmptyView;
        public bool ShowEmptyView
        {
            get => _showEmptyView;
            set
            {
                if (_showEmptyView == value) return;

                _showEmptyView = value;
                OnPropertyChanged();
            }
        }


        public ViewModelMensagensLista(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ReloadDataCommand = new DelegateCommand(ReloadData);
            // ObservesCanExecute ties the command's enabled state to CanExecuteCommand, so taps
            // are ignored while ItemTapped has it cleared.
            ItemTappedCommand = new DelegateCommand<MensagemPushUsuario>((mpu) => ItemTapped(mpu)).ObservesCanExecute(() => CanExecuteCommand);
        }

        public override void Initialize(INavigationParameters parameters)
        {
            EventAggregator.GetEvent<PushMessageListOpened>()
                           .Publish();

            ReloadData();
        }

        public override void NavigatedTo(INavigationParameters parameters)
        {
            base.NavigatedTo(parameters);

            // Only back navigation reloads here, because the first arrival is already loaded by
            // Initialize.
            if (parameters.GetNavigationMode() == NavigationMode.Back)
                ReloadData();
        }

        private async void ReloadData()
        {
            // An overlapping call returns at once, so a reload requested during the initial load
            // is dropped rather than queued.
            if (IsBusy) return;

            try
            {
                IsBusy = true;

                ServiceResponseResult<ResultMensagemPushUsuario> getMensagens = await Get<ServiceResponseResult<ResultMensagemPushUsuario>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 1), "mensagempush/obtermensagensusuario");

                // Refilling the existing instance keeps bindings intact. A null response, result
                // or list leaves it empty, so ShowEmptyView becomes true.
                Messages.Clear();
                if (getMensagens?.Result?.Mensagens != null)
                {
                    foreach (var item in getMensagens.Result.Mensagens)
                        Messages.Add(item);
                }

                ShowEmptyView = Messages.Count == 0;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // IsBusy is reset even after an exception, so later reloads are not blocked.
                IsBusy = false;
            }
        }

        private async void ItemTapped(MensagemPushUsuario mpu)
        {
            CanExecuteCommand = false;

            await NavigationService.TryNavigateAsync(nameof(ViewMensagemDetalhes), ("mensagemPushUsuario", mpu));

            // The command is enabled again only after the awaited navigation returns.
            CanExecuteCommand = true;
        }
    }
}
