/*
 * Lets the user pick a state from a searchable list and returns it to the calling page. Initialize
 * always calls LoadEstados, which fetches every state and replaces Estados only on an Ok response.
 * SearchKey drives EstadosFiltrados through each item's cached SearchText. SelecionaEstado goes
 * back with a plain Estado copy of the chosen item. CanRunCommand is lowered during loading and
 * navigation, and both commands re-raise CanExecuteChanged when it changes.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Prism.Events;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SyraBex.Core.Domain;
using CalbeMex.Entities.Estados;
using System.Windows.Input;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelFreteBuscaEstado : BaseViewModel
    {
        public ICommand SelecionaEstadoCommand { get; }

        public ViewModelFreteBuscaEstado(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ReloadDataCommand = new DelegateCommand(async () => await LoadEstados()).ObservesProperty(() => CanRunCommand);
            SelecionaEstadoCommand = new DelegateCommand<EstadoPesquisa>(SelecionaEstado).ObservesProperty(() => CanRunCommand);
        }
        private async void SelecionaEstado(EstadoPesquisa estado)
        {
            CanRunCommand = false;
            NavigationParameters parameters = new NavigationParameters();
            // The EstadoPesquisa is cloned down to Estado under "estadoselecionado", the same key
            // the city search page reads its state from.
            parameters.Add("estadoselecionado", estado.Clone<Estado>());
            await NavigationService.GoBackResultAsync(this, true, parameters);
            CanRunCommand = true;
        }

        private string _searchKey;

        private ObservableCollection<EstadoPesquisa> _estados { get; set; } = new ObservableCollection<EstadoPesquisa>();

        public override async void Initialize(INavigationParameters parameters)
        {
            await LoadEstados();
        }
        public string SearchKey
        {
            get => _searchKey;
            set
            {
                if (string.Equals(_searchKey, value, StringComparison.Ordinal))
                {
                    return;
                }
                _searchKey = value;
                // EstadosFiltrados is computed on read, so it is re-announced on every key change
                // to make the bound list filter again.
                OnPropertyChanged(nameof(EstadosFiltrados));
                OnPropertyChanged(nameof(SearchKey));
            }
        }

        public IEnumerable<EstadoPesquisa> EstadosFiltrados
        {
            // A null key becomes an empty string, which Contains matches for every state, so the
            // whole list shows until something is typed.
            get => Estados.Where(c => c.SearchText.Contains(SearchKey?.RemoveAcentos().ToLower() ?? ""));
        }

        public ObservableCollection<EstadoPesquisa> Estados
        {
            get => _estados;
            set
            {
                if (Equals(_estados, value))
                {
                    return;
                }
                _estados = value;
                OnPropertyChanged(nameof(EstadosFiltrados));
                OnPropertyChanged(nameof(Estados));
            }
        }

        private async Task LoadEstados()
        {
            CanRunCommand = false;
            IsBusy = true;
            var apiResult = await Get<ServiceResponseResult<ObservableCollection<EstadoPesquisa>>>(SharedFunction.GetUrlApi(UrlApiBase.Frete, 1), "estado");
            // On a null result or any other code, Estados is left as it was, which is the empty
            // collection before the first successful load.
            if (apiResult != null && apiResult.Code == ServiceResponseCode.Ok)
            {

                Estados = apiResult.Result;
            }
            IsBusy = false;
            CanRunCommand = true;
        }

    }
    public class EstadoPesquisa : Estado
    {
        private string m_SearchText;
        public string SearchText
        {
            // Built lazily from Nome and cached on first read, so later changes to Nome are not
            // reflected.
            get => m_SearchText ?? (m_SearchText = Nome.ToLower().RemoveAcentos());
        }
    }
}
