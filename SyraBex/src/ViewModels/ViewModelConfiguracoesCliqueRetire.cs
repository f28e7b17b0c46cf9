/*
 * Backs a settings screen that loads a user's pickup configuration and zero-value lockers from the
 * freight API, then lets the user save the configuration, remove a locker or open the locker list.
 * ReloadDataAsync runs on Initialize and again when NavigatedTo receives refresh set to true. It
 * fills CliqueRetireConfig, WebValue and SelectedLockersCollection. Save, select and remove all
 * observe the shared CanExecuteCommand flag, so while one of them runs the other two are disabled.
 * Saving sends an update or an insert depending on whether the user record already has an id.
 */
using CalbeMex.Entities.CliqueRetire;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.Models;
using SyraBex.Services;
using SyraBex.Core.Domain;
using SyraBex.Views;

namespace SyraBex.ViewModels
{
    public class ViewModelConfiguracoesCliqueRetire : BaseViewModel
    {
        #region Commands
        public ICommand SelectLockersCommand { get => _selectLockersCommand; set { if (Equals(_selectLockersCommand, value)) return; _selectLockersCommand = value; OnPropertyChanged("SelectLockersCommand"); } }
        private ICommand _selectLockersCommand;

        public ICommand RemoveLockerCommand { get => _removeLockerCommand; set { if (Equals(_removeLockerCommand, value)) return; _removeLockerCommand = value; OnPropertyChanged("RemoveLockerCommand"); } }
        private ICommand _removeLockerCommand;

        public ICommand SaveCommand { get => _saveCommand; set { if (Equals(_saveCommand, value)) return; _saveCommand = value; OnPropertyChanged("SaveCommand"); } }
        private ICommand _saveCommand;
        #endregion

        public ConfiguracoesCliqueRetire CliqueRetireConfig { get => _cliqueRetireConfig; set { if (Equals(_cliqueRetireConfig, value)) return; _cliqueRetireConfig = value; OnPropertyChanged("CliqueRetireConfig"); } }
        private ConfiguracoesCliqueRetire _cliqueRetireConfig;

        public string ErrorMessage { get => _errorMessage; set { if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return; _errorMessage = value; OnPropertyChanged("ErrorMessage"); } }
        private string _errorMessage;

        public decimal WebValue { get => _webValue; set { if (decimal.Equals(_webValue, value)) return; _webValue = value; OnPropertyChanged("WebValue"); } }
        private decimal _webValue;

        public bool ShowSelectedLockers { get => _showSelectedLockers; set { if (_showSelectedLockers == value) return; _showSelectedLockers = value; OnPropertyChanged("ShowSelectedLockers"); } }
        private bool _showSelectedLockers;

        public ObservableCollection<CliqueRetireEboxApp> SelectedLockersCollection { get => _selectedLockersCollection; set { if (Equals(_selectedLockersCollection, value)) return; _selectedLockersCollection = value; OnPropertyChanged("SelectedLockersCollection"); } }
        /// <summary>
        /// Created once; each reload clears and refills this same instance instead of assigning a
        /// new collection.
        /// </summary>
        private ObservableCollection<CliqueRetireEboxApp> _selectedLockersCollection = new ObservableCollection<CliqueRetireEboxApp>();

        public ViewModelConfiguracoesCliqueRetire(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // Unlike the other three commands, reload does not observe CanExecuteCommand; overlap
            // is prevented by the IsBusy check inside ReloadDataAsync instead.
            ReloadDataCommand = new DelegateCommand(async () => await ReloadDataAsync());
            // ObservesCanExecute re-evaluates the button state whenever CanExecuteCommand changes,
            // so setting it to false disables these commands.
            SelectLockersCommand = new DelegateCommand(SelectLockersAsync).ObservesCanExecute(() => CanExecuteCommand);
            SaveCommand = new DelegateCommand(SaveAsync).ObservesCanExecute(() => CanExecuteCommand);
            RemoveLockerCommand = new DelegateCommand<CliqueRetireEboxApp>((l) => RemoveLockerAsync(l)).ObservesCanExecute(() => CanExecuteCommand);
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            await ReloadDataAsync();
        }

        public override async void NavigatedTo(INavigationParameters parameters)
        {
            // Reloads only when the caller passes a "refresh" key whose value is true, for example
            // when returning from the locker list with refresh=true.
            if (parameters.ContainsKey("refresh") && parameters.GetValue<bool>("refresh")) await ReloadDataAsync();
        }

        private async Task ReloadDataAsync()
        {
            // A second call while a load is in progress returns immediately without fetching
            // anything.
            if (IsBusy)
                return;

            try
            {
                IsBusy = true;

                // Reset before the request so that values from an earlier load do not remain
                // visible if this one fails.
                ErrorMessage = string.Empty;
                WebValue = 0;

                //Buscando configurações
                var responseConfig = await Get<ServiceResponseResult<ConfiguracoesCliqueRetire>>(
                    SharedFunction.GetUrlApi(UrlApiBase.Frete),
                    $"cliqueretire/buscarConfiguracoesCliqueRetire?IdUsuario={Usuario.IdUsuario}");
                if (responseConfig?.Result != null)
                {
                    CliqueRetireConfig = responseConfig?.Result;
                    // The partner record takes priority; the user record is used only when there
                    // is no partner. For example, with no partner and a user ValorRede of 5,
                    // WebValue becomes 5, and if neither value exists it becomes 0.
                    WebValue = CliqueRetireConfig?.CliqueRetireParceiro == null ? CliqueRetireConfig.CliqueRetireUsuario?.ValorRede ?? 0
                                                                                : CliqueRetireConfig?.CliqueRetireParceiro?.ValorRede ?? 0;
                }
                else
                {
                    ErrorMessage = "Houve um problema ao buscar suas configurações, tente novamente.";
                    // Returning here skips the locker fetch and leaves the previous lockers as
                    // they were, but the finally block still clears IsBusy.
                    return;
                }

                var lockers = await GetEboxesAsync();

                //Buscando os lockers selecionados 
                SelectedLockersCollection.Clear();
                // Keeps only lockers whose Valor is 0, which matches the valorZero=true filter
                // already sent in the request.
                SelectedLockersCollection.AddRange(lockers.Where(e => e.Valor == 0));
                ShowSelectedLockers = SelectedLockersCollection.Count > 0;
            }
            catch (Exception ex) { }
            finally { IsBusy = false; }
        }
        /// <summary>
        /// Returns an empty list when the response or its Eboxes is null, or when anything throws,
        /// so callers never receive null.
        /// </summary>
        private async Task<List<CliqueRetireEboxApp>> GetEboxesAsync()
        {
            List<CliqueRetireEboxApp> result = new List<CliqueRetireEboxApp>();
            try
            {
                // Requests a single page only (pagina=1, quantidade=30); lockers on later pages
                // are not fetched.
                string restUrl = $"cliqueretire/listarebox?IdUsuario={Usuario.IdUsuario}&quantidade=30&pagina=1&valorZero=true";

                var response = await Get<ServiceResponseResult<CliqueRetireConsolidado>>(
                    SharedFunction.GetUrlApi(UrlApiBase.Frete), restUrl);

                if (response?.Result?.Eboxes != null)
                {
                    foreach (var eBox in response.Result.Eboxes)
                    {
                        // The serialize/deserialize round trip copies each server item into the
                        // app-side type by matching property names.
                        var newEbox = JsonConvert.DeserializeObject<CliqueRetireEboxApp>(JsonConvert.SerializeObject(eBox));
                        // IsSelected reflects the zero value, and IsDoingSomeOperation starts
                        // false so no locker shows as busy after a load.
                        newEbox.IsSelected = newEbox.Valor == 0;
                        newEbox.IsDoingSomeOperation = false;
                        result.Add(newEbox);
                    }
                }

                return result;
            }
            catch (Exception e) { return result; }
        }
        private async void SaveAsync()
        {
            // Without a loaded user record there is nothing to send, so an alert is shown and no
            // request is made.
            if (CliqueRetireConfig?.CliqueRetireUsuario == null)
            {
                await AlertService.DisplayAlertAsync("Houve um problema, tente novamente.");
                return;
            }

            string message = string.Empty;
            try
            {
                CanExecuteCommand = false;

                // The loading view is opened here and closed by TryClearPopupStackAsync in the
                // finally block.
                await NavigationService.TryNavigateAsync("ViewLoading");

                // Keeps the loading view on screen for 1.5 seconds before the request is sent.
                await Task.Delay(1500);

                // An id greater than 0 means the record already exists and is updated with a PUT;
                // an id of 0 or less is inserted with a POST.
                if (CliqueRetireConfig.CliqueRetireUsuario.IdCliqueRetireUsuario > 0)
                {
                    var responseUpdate = await Put<ServiceResponse>(
                        SharedFunction.GetUrlApi(UrlApiBase.Frete),
                        "cliqueretire/atualiza/cliqueretireconfiguracoes",
                        CliqueRetireConfig);
                    if (responseUpdate?.Code == ServiceResponseCode.Ok)
                        message = "Suas informações foram atualizadas!";
                    else
                        message = "Houve um problema ao atualizar suas informações, tente novamente.";
                }
                else
                {
                    var responseInsert = await Post<ServiceResponse>(
                        SharedFunction.GetUrlApi(UrlApiBase.Frete),
                        "cliqueretire/insere/cliqueretireconfiguracoes",
                        CliqueRetireConfig);
                    if (responseInsert?.Code == ServiceResponseCode.Ok)
                        message = "Suas informações foram cadastradas!";
                    else
                        message = "Houve um problema ao cadastrar suas informações, tente novamente.";
                }
            }
            catch (Exception e) { message = "Houve um problema ao processar sua operação, tente novamente."; }
            finally
            {
                // Runs even after an exception: re-enables the commands, closes the loading popup
                // and shows the message, which reports a failure if the request threw.
                CanExecuteCommand = true;
                await NavigationService.TryClearPopupStackAsync();
                await AlertService.DisplayAlertAsync(message);
            }
        }
        /// <summary>
        /// Commands stay disabled while navigation to the locker list is in progress and are
        /// re-enabled once that call returns.
        /// </summary>
        private async void SelectLockersAsync()
        {
            CanExecuteCommand = false;

            await NavigationService.TryNavigateAsync("ViewLockerLista");

            CanExecuteCommand = true;
        }
        /// <summary>
        /// Marks the locker as busy, waits 1.5 seconds, then sends it as the body of a DELETE
        /// request.
        /// </summary>
        private async void RemoveLockerAsync(CliqueRetireEboxApp locker)
        {
            bool IsRemoved = false;
            try
            {
                CanExecuteCommand = false;
                locker.IsDoingSomeOperation = true;

                await Task.Delay(1500);

                var response = await Delete<ServiceResponse>(
                    SharedFunction.GetUrlApi(UrlApiBase.Frete),
                    "cliqueRetire/remove/cliqueretireusuarioebox", locker);

                if (response?.Code == ServiceResponseCode.Ok)
                {
                    // The locker leaves the collection only after the server answers Ok.
                    SelectedLockersCollection.Remove(locker);
                    IsRemoved = true;
                }
            }
            catch (Exception) { }

            // IsRemoved is still false after either a non-Ok response or an exception, so both
            // cases clear the busy flag and show the same alert.
            if (!IsRemoved)
            {
                locker.IsDoingSomeOperation = false;
                await AlertService.DisplayAlertAsync("Houve um problema ao processar sua operação, tente novamente.");
            }

            // Reached on both success and failure, so the commands are always re-enabled when the
            // operation ends.
            CanExecuteCommand = true;
        }

    }
}
