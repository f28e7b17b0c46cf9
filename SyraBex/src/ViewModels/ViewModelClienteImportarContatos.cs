/*
 * Loads the device's contacts once contacts permission is granted, lists them for selection, and
 * posts each selected contact to the client API as a new client. ReloadData leads to GetContacs,
 * and it runs from ReloadDataCommand or when a navigation back to this page carries RefreshList
 * set to true. SubmitContacts first clears every contact's earlier import result. It then posts
 * the selected contacts one at a time under a loading indicator and writes a status message on
 * each one. Message updates are sent to the main thread, because the posting loop runs inside an
 * async task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Essentials;
using SyraBex.ApiAccess;
using SyraBex.Models;
using SyraBex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using ClienteEntities.Entities;

namespace SyraBex.ViewModels
{
    public class ViewModelClienteImportarContatos : BaseViewModel
    {
        /// <summary>
        /// Reset to 0 when a submit starts and raised by one before each selected contact is
        /// posted, so after three selected contacts it reads 3.
        /// </summary>
        private int scrollIndex;
        public int ScrollIndex
        {
            get => scrollIndex;
            set
            {
                if (scrollIndex == value) return;
                scrollIndex = value;
                OnPropertyChanged(nameof(ScrollIndex));
            }
        }

        public ICommand SubmitContactsCommand { get; }
        public ICommand ItemTappedCommand { get; }
        public ICommand SelectAllCommand { get; }

        /// <summary>
        /// GetContacs replaces the whole collection instead of editing it, and the setter raises a
        /// change only when a different instance is assigned.
        /// </summary>
        private ObservableCollection<UserContact> contacts = new ObservableCollection<UserContact>();
        public ObservableCollection<UserContact> Contacts
        {
            get => contacts;
            set
            {
                if (Equals(Contacts, value)) return;
                contacts = value;
                OnPropertyChanged(nameof(Contacts));
            }
        }
        public ViewModelClienteImportarContatos(INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService
        ) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            SubmitContactsCommand = CreateCommandAsync(SubmitContacts);
            // A tap toggles the contact's selection; see ItemTapped.
            ItemTappedCommand = new DelegateCommand<UserContact>((UserContact userContact) => { ItemTapped(userContact); });
            ReloadDataCommand = CreateCommandAsync(async () => { await ReloadData(); });
        }

        public override void Initialize(INavigationParameters parameters)
        {
        }

        public async override void NavigatedTo(INavigationParameters parameters)
        {
            // The null check comes before the cast, so the value is unboxed only when the key
            // exists; a non-bool value would throw here.
            if (parameters["RefreshList"] != null && (bool)parameters["RefreshList"])
            {
                await ReloadData();
            }
        }

        public override void NavigatedFrom(INavigationParameters parameters)
        {
            // The page being navigated to receives RefreshList = true, and both this page and the
            // client list read that key to decide whether to reload.
            parameters.Add("RefreshList", true);
        }

        /// <summary>
        /// Only delegates to GetContacs; showLoading is not read here.
        /// </summary>
        public async Task ReloadData(bool? showLoading = null)
        {
            await GetContacs();
        }

        private async Task SubmitContacts()
        {
            ScrollIndex = 0;

            try
            {
                // Clears the outcome of any earlier run so that only this submit's results show.
                foreach (var i in Contacts)
                {
                    i.StatusImportacao = false;
                    i.MsgImportacao = "";
                }

                // With no contact selected, an alert is shown and no request is sent.
                if (Contacts.Where(i => i.Selected).Count() > 0)
                {
                    await NavigationService.DoTaskWithLoadingAsync(async () =>
                    {
                        foreach (var contact in Contacts)
                        {
                            if (contact.Selected)
                            {
                                ScrollIndex++;

                                // Passed to Post as its error callback; it writes the error
                                // message on the main thread and clears the status.
                                Action<ServiceResult<int>> onError = (result) =>
                                {
                                    Device.BeginInvokeOnMainThread(() =>
                                    {
                                        contact.MsgImportacao = "Erro ao importar.";
                                    });

                                    contact.StatusImportacao = false;
                                };

                                // The contact name fills both Nome and NomeCompleto, and the
                                // seller id comes from the logged-in user.
                                var cliente = new Cliente
                                {
                                    IdVendedorUsuario = Usuario.IdUsuario,
                                    Nome = contact.Name,
                                    NomeCompleto = contact.Name,
                                    Telefone = contact.Number,
                                };

                                // A positive result means imported, -1 means the client already
                                // exists, and any other value is treated as an error.
                                int result = await Post<int>(SharedFunction.GetUrlApi(UrlApiBase.Cliente, 3), $"cliente/importarContato", cliente, onError);

                                if (result > 0)
                                {
                                    Device.BeginInvokeOnMainThread(() =>
                                    {
                                        contact.MsgImportacao = "Cliente importado.";
                                    });
                                }
                                else if (result == -1)
                                {
                                    Device.BeginInvokeOnMainThread(() =>
                                    {
                                        contact.MsgImportacao = "Cliente já cadastrado.";
                                    });
                                }
                                else
                                {
                                    Device.BeginInvokeOnMainThread(() =>
                                    {
                                        contact.MsgImportacao = "Erro ao importar.";
                                    });
                                }

                                // True only for a positive result, so "already registered" and
                                // errors both leave the status false.
                                contact.StatusImportacao = result >= 1;

                                // Adds a 100 ms pause between posts.
                                await Task.Delay(100);
                            }
                        }
                    });
                }
                else
                {
                    await AlertService.DisplayAlertAsync("Selecione ao menos um contato.");
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new Exception whose message joins this prefix with
                // the original message.
                throw new Exception("(ModelClienteImportarContatos) Erro ao salvar contatos como clientes: " + ex.Message);
            }
        }

        private void ItemTapped(UserContact contact)
        {
            // Toggling also clears the status, so a contact marked earlier loses its imported
            // flag.
            contact.Selected = !contact.Selected;
            contact.StatusImportacao = false;
        }

        public async Task GetContacs()
        {
            // When permission is not obtained, Contacts keeps its previous contents.
            if (await CheckPermissions(Permission.Contacts))
            {
                var list = await DependencyService.Get<IContactService>().GetAllContacts();
                // Name and number are trimmed before the filter, so an entry that is only
                // whitespace is dropped. The remaining entries are then ordered by name.
                Contacts = new ObservableCollection<UserContact>(list.Select(
                    i => new UserContact()
                    {
                        Name = i.Name?.Trim(),
                        Number = i.Number?.Trim()
                    }
                ).Where(i => !String.IsNullOrEmpty(i.Number) && !String.IsNullOrEmpty(i.Name)).OrderBy(i => i.Name).Distinct());
            }
        }

        /// <summary>
        /// Returns true at once if permission is already granted. Otherwise it may show a rationale
        /// alert, then requests the permission. On refusal it shows a Settings hint on iOS only and
        /// returns false.
        /// </summary>
        private async Task<bool> CheckPermissions(Permission permissionType)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permissionType);

            if (status != PermissionStatus.Granted)
            {
                if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(permissionType))
                {
                    await AlertService.DisplayAlertAsync("Permissões...", "Precisamos do acesso aos seus contatos!");
                }

                var results = await CrossPermissions.Current.RequestPermissionsAsync(permissionType);
                if (!GetResult(results))
                {
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        string permTitle = "Contatos";

                        await AlertService.DisplayAlertAsync("Permissões...", $"O app não tem acesso a este recurso.\r\n\r\nVá em \"Ajustes\" > \"{AppInfo.Name}\" e habilite o acesso a \"{permTitle }\"");
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the dictionary keeping only the last entry and fails unless that entry is Granted
        /// or Unknown. An empty dictionary leaves perm null, and null differs from both values, so
        /// the result is false.
        /// </summary>
        private bool GetResult(Dictionary<Permission, PermissionStatus> dict)
        {
            KeyValuePair<Permission, PermissionStatus>? perm = null;
            foreach (var result in dict)
            {
                perm = result;
            }

            if (perm?.Value != PermissionStatus.Granted && perm?.Value != PermissionStatus.Unknown)
            {
                return false;
            }

            return true;
        }
    }
}
