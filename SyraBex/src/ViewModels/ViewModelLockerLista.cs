/*
 * Presents a paged, filterable list of lockers for the current user and lets the user toggle which
 * ones are selected. Pages are fetched by GetEboxesAsync, which advances CurrentPage and clears
 * ShouldLoadMore when a short page arrives. ReloadDataAsync replaces the list from page one, and
 * LoadMoreAsync appends the next page; the IsBusy and IsLoadingMore flags keep the two from
 * overlapping. Items whose Valor is zero start selected and are also recorded in
 * SelectedLockersCollectionBckp. SaveAsync compares the current IsSelected flags against that
 * record and posts only the ids whose state changed.
 */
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
using SyraBex.Core.Domain;
using SyraBex.Models;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelLockerLista : BaseViewModel
    {
        public ViewModelLockerLista(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
        : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ReloadCollectionCommand = new DelegateCommand(async () =>
            {
                await ReloadDataAsync();
            });

            // ObservesCanExecute re-queries ShouldLoadMore on each change, so the command turns
            // itself off once GetEboxesAsync sees a short page.
            LoadMoreCommand = new DelegateCommand(async () =>
            {
                await LoadMoreAsync();
            }).ObservesCanExecute(() => ShouldLoadMore);

            ItemTappedCommand = new DelegateCommand<CliqueRetireEboxApp>(cliente =>
            {
                ItemTapped(cliente);
            });

            // SaveCommand is enabled only while the inherited CanExecuteCommand is true, and
            // SaveAsync clears that flag while it runs.
            SaveCommand = new DelegateCommand(SaveAsync).ObservesCanExecute(() => CanExecuteCommand);
        }

        /// <summary>
        /// Runs the first load when the page is navigated to; it ignores the parameters.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
            => await ReloadDataAsync();

        #region Properties
        public ICommand ReloadCollectionCommand
        {
            get => _reloadCollectionCommand;
            set
            {
                if (Equals(_reloadCollectionCommand, value))
                {
                    return;
                }

                _reloadCollectionCommand = value;
                OnPropertyChanged(nameof(ReloadCollectionCommand));
            }
        }

        public ICommand LoadMoreCommand
        {
            get => _loadMoreCommand;
            set
            {
                if (Equals(_loadMoreCommand, value))
                {
                    return;
                }

                _loadMoreCommand = value;
                OnPropertyChanged(nameof(LoadMoreCommand));
            }
        }

        public ICommand ItemTappedCommand
        {
            get => _itemTappedCommand;
            set
            {
                if (Equals(_itemTappedCommand, value))
                {
                    return;
                }

                _itemTappedCommand = value;
                OnPropertyChanged(nameof(ItemTappedCommand));
            }
        }

        public ICommand SaveCommand
        {
            get => _saveCommand;
            set
            {
                if (Equals(_saveCommand, value))
                {
                    return;
                }

                _saveCommand = value;
                OnPropertyChanged(nameof(SaveCommand));
            }
        }

        public bool IsLoadingMore
        {
            get => _isLoadingMore;
            set
            {
                if (_isLoadingMore == value)
                {
                    return;
                }

                _isLoadingMore = value;
                OnPropertyChanged(nameof(IsLoadingMore));
            }
        }

        public bool ShowEmptyView
        {
            get => _showEmptyView;
            set
            {
                if (_showEmptyView == value)
                {
                    return;
                }

                _showEmptyView = value;
                OnPropertyChanged(nameof(ShowEmptyView));
            }
        }

        public bool ShouldLoadMore
        {
            get => _shouldLoadMore;
            set
            {
                if (_shouldLoadMore == value)
                {
                    return;
                }

                _shouldLoadMore = value;
                OnPropertyChanged(nameof(ShouldLoadMore));
            }
        }

        /// <summary>
        /// Sent as the page size and also compared against the returned count to decide whether
        /// another page exists.
        /// </summary>
        private int PageSize => 30;

        /// <summary>
        /// One-based page index for the next request. ReloadDataAsync resets it to 1, and
        /// GetEboxesAsync increments it after each full page.
        /// </summary>
        private int CurrentPage
        {
            get => _currentPage;
            set
            {
                if (_currentPage == value)
                {
                    return;
                }

                _currentPage = value;
                OnPropertyChanged(nameof(CurrentPage));
            }
        }

        /// <summary>
        /// Appended to every page request, URI-escaped, with null sent as an empty value.
        /// </summary>
        public string Filter
        {
            get => _filter;
            set
            {
                if (string.Equals(_filter, value))
                {
                    return;
                }
                _filter = value;
                OnPropertyChanged(nameof(Filter));
            }
        }
        public ObservableCollection<CliqueRetireEboxApp> LockersCollection
        {
            get => _lockersCollection;
            set
            {
                if (Equals(LockersCollection, value))
                {
                    return;
                }

                _lockersCollection = value;
                OnPropertyChanged(nameof(LockersCollection));
            }
        }        

        /// <summary>
        /// Lockers that arrived already selected (Valor == 0). SaveAsync treats this list as the
        /// initial selection state. GetEboxesAsync only appends to it.
        /// </summary>
        private List<CliqueRetireEboxApp> SelectedLockersCollectionBckp
        {
            get => _selectedLockersCollectionBckp;
            set
            {
                if (Equals(SelectedLockersCollectionBckp, value))
                {
                    return;
                }

                _selectedLockersCollectionBckp = value;
                OnPropertyChanged(nameof(SelectedLockersCollectionBckp));
            }

        }

        /// <summary>
        /// Starts true so that the first LoadMoreCommand is allowed before any page has been seen.
        /// </summary>
        private bool _shouldLoadMore = true;

        //paging fields
        private int _currentPage = 1;
        private string _filter = string.Empty;

        // backing fields for properties
        ICommand _reloadCollectionCommand;
        ICommand _loadMoreCommand;
        ICommand _itemTappedCommand;
        ICommand _saveCommand;

        bool _isLoadingMore;
        bool _showEmptyView;

        ObservableCollection<CliqueRetireEboxApp> _lockersCollection = new ObservableCollection<CliqueRetireEboxApp>();
        List<CliqueRetireEboxApp> _selectedLockersCollectionBckp = new List<CliqueRetireEboxApp>();

        #endregion

        #region "Métodos auxiliares"

        private async Task<List<CliqueRetireEboxApp>> GetEboxesAsync()
        {
            var result = new List<CliqueRetireEboxApp>();

            try
            {
                // For example, page 2 with a page size of 30 requests quantidade=30&pagina=2 for
                // the user's IdUsuario.
                var param = $"cliqueretire/listarebox?IdUsuario={Usuario.IdUsuario}&quantidade={PageSize}&pagina={CurrentPage}";
                if (!string.IsNullOrEmpty(param))
                    param += $"&filtro={Uri.EscapeDataString(Filter ?? "")}";

                // The trailing arguments are passed to the inherited Get helper unchanged; the
                // last one labels the call.
                var itens = await Get<ServiceResponseResult<CalbeMex.Entities.CliqueRetire.CliqueRetireConsolidado>>(
                    SharedFunction.GetUrlApi(UrlApiBase.Frete), param, null, true, 3, 15, "GetEboxesAsync");

                if (itens?.Result?.Eboxes != null)
                {
                    foreach (var item in itens.Result.Eboxes)
                    {
                        // Serialising and deserialising each server entity copies its matching
                        // JSON fields into the app-side model, which carries IsSelected.
                        var itemApp = JsonConvert.DeserializeObject<CliqueRetireEboxApp>(JsonConvert.SerializeObject(item));
                        // A zero Valor is shown as already selected, so the checkbox reflects the
                        // server state on arrival.
                        itemApp.IsSelected = itemApp.Valor == 0;
                        result.Add(itemApp);
                    }

                    SelectedLockersCollectionBckp.AddRange(result.Where(l => l.IsSelected));

                    // A full page means more may follow. For example, 30 items on page 1 moves
                    // CurrentPage to 2, while 12 items sets ShouldLoadMore to false and keeps the
                    // page where it is.
                    if (itens?.Result?.Eboxes.Count == PageSize)
                    {
                        Console.WriteLine($"Current Page -> {CurrentPage}");

                        CurrentPage++;
                    }
                    else
                    {
                        ShouldLoadMore = false;
                    }

                    Console.WriteLine($"Number of items returned -> {result.Count}");
                    Console.WriteLine($"Next Page -> {CurrentPage}");
                    Console.WriteLine($"ShouldLoadMore -> {ShouldLoadMore}");


                }

                return result;
            }
            catch (Exception)
            {
                // Any failure yields the items converted so far, possibly none, so callers never
                // see an exception from here.
                return result;
            }

        }

        #endregion

        #region Métodos

        async Task LoadMoreAsync()
        {
            // Skips the call while a reload or another page load is in progress, so pages cannot
            // be fetched twice or mixed into a reload.
            if (IsLoadingMore || IsBusy)
                return;

            IsLoadingMore = true;

            try
            {
                // Appends to the existing collection instead of replacing it; CurrentPage was
                // already advanced by the previous fetch.
                LockersCollection.AddRange(await GetEboxesAsync());
            }
            catch (Exception)
            {
                
            }
            finally
            {
                IsLoadingMore = false;
            }
        }

        async Task ReloadDataAsync()
        {
            if (IsBusy || IsLoadingMore)
            {
                return;
            }

            IsBusy = true;
            // Resetting paging before the fetch makes the request start at page 1 and re-enables
            // LoadMoreCommand.
            CurrentPage = 1;
            ShouldLoadMore = true;

            try
            {
                var tickets = await GetEboxesAsync();

                // The list is cleared only after the fetch returns, so the old items stay visible
                // during the request.
                LockersCollection.Clear();
                LockersCollection.AddRange(tickets);

                // The empty view is decided only here, on a full reload, not when more pages are
                // appended.
                ShowEmptyView = LockersCollection.Count == 0;
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void SaveAsync()
        {
            try
            {
                // Disables SaveCommand until the finally block re-enables it, even if posting
                // throws.
                CanExecuteCommand = false;

                await NavigationService.TryNavigateAsync("ViewLoading");

                var eboxesId = new List<int>();

                foreach (var item in LockersCollection)
                {
                    // Collects the ids whose selection differs from the initial state. For
                    // example, locker 5 arrived selected and was untapped, so it is sent. Locker 7
                    // arrived unselected and was tapped, so it is sent. An untouched locker 9 is
                    // not.
                    if (item.IsSelected

                        && !SelectedLockersCollectionBckp.Any(i => i.IdCliqueRetireEbox == item.IdCliqueRetireEbox))
                    {
                        eboxesId.Add(item.IdCliqueRetireEbox);
                    }
                    else if (!item.IsSelected

                        && SelectedLockersCollectionBckp.Any(i => i.IdCliqueRetireEbox == item.IdCliqueRetireEbox))
                    {
                        eboxesId.Add(item.IdCliqueRetireEbox);
                    }
                }

                var param = eboxesId;

                // Posts the changed ids as the request body to the Frete API base.
                var responseServico = await Post<ServiceResponse>(
                  SharedFunction.GetUrlApi(UrlApiBase.Frete), "cliqueretire/zeravaloreboxes", param, null, true, 3, 15, "SaveAsync");

                await NavigationService.TryNavigateBackAsync(("refresh", true));

                // Only a response code of Ok counts as success; a null response falls to the alert
                // branch.
                if (responseServico?.Code == ServiceResponseCode.Ok)
                {
                    var navParam = new NavigationParameters();
                    navParam.Add("refresh", true);
                    await NavigationService.TryNavigateBackAsync(navParam);
                }
                else
                {
                    await AlertService.DisplayAlertAsync("Houve um problema ao salvar os ebox, tente novamente.");
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after success, failure or exception, so the save button becomes usable
                // again.
                CanExecuteCommand = true;
            }
        }

        /// <summary>
        /// Only flips the local flag; nothing is sent until SaveAsync compares it with the initial
        /// state.
        /// </summary>
        void ItemTapped(CliqueRetireEboxApp locker)
        {
            locker.IsSelected = !locker.IsSelected;
        }

        #endregion
    }
}
