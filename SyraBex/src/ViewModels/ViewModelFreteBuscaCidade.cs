/*
 * Lets the user pick a city of an already chosen state from a searchable list and returns it to
 * the calling page. Initialize takes the state and an optional city list from navigation, then
 * LoadCidades requests that state's cities and replaces the list on an Ok response. SearchKey
 * drives CidadesFiltradas through each item's cached SearchText. CanRunCommand is lowered during
 * loads and navigation, and both commands re-raise CanExecuteChanged whenever it changes.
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
using CalbeMex.Entities.Cidades;
using System.Windows.Input;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelFreteBuscaCidade : BaseViewModel
    {
        public ICommand SelecionaCidadeCommand { get; }

        public ViewModelFreteBuscaCidade(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService,  IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ReloadDataCommand = new DelegateCommand(async () => await LoadCidades()).ObservesProperty(() => CanRunCommand);
            SelecionaCidadeCommand = new DelegateCommand<CidadePesquisa>(SelecionaCidade).ObservesProperty(() => CanRunCommand);
        }
        /// <summary>
        /// CanRunCommand stays false until the go-back call finishes. The tapped item is cloned
        /// into a plain Cidade under the "cidadeselecionada" key.
        /// </summary>
        private async void SelecionaCidade(CidadePesquisa cidade)
        {
            CanRunCommand = false;
            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("cidadeselecionada", cidade.Clone<Cidade>());
            await NavigationService.GoBackResultAsync(this, true, parameters);
            CanRunCommand = true;
        }

        private string _searchKey;

        private ObservableCollection<CidadePesquisa> _Cidades { get; set; } = new ObservableCollection<CidadePesquisa>();

        public override async void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("estadoselecionado"))
            {
                EstadoSelecionado = parameters.GetValue<Estado>("estadoselecionado");
            }
            // Cities passed in are shown first. LoadCidades replaces them only on an Ok response,
            // so they remain when the request fails or returns another code.
            if (parameters.ContainsKey("cidades"))
            {
                Cidades = parameters.GetValue<ObservableCollection<CidadePesquisa>>("cidades");
            }
            // LoadCidades builds its route from EstadoSelecionado.Id, so the state must be read
            // from the parameters before this call.
            await LoadCidades();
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
                // CidadesFiltradas is computed on read, so it must be re-announced here for the
                // bound list to filter again on each keystroke.
                OnPropertyChanged(nameof(CidadesFiltradas));
                OnPropertyChanged(nameof(SearchKey));
            }
        }

        public IEnumerable<CidadePesquisa> CidadesFiltradas
        {
            // The key passes through RemoveAcentos, then ToLower, to compare with SearchText. A
            // null key becomes an empty string, which Contains matches for every city, so the full
            // list shows until something is typed.
            get => Cidades.Where(c => c.SearchText.Contains(SearchKey?.RemoveAcentos().ToLower() ?? ""));
        }

        private Estado _estadoSelecionado;
        public Estado EstadoSelecionado
        {
            get => _estadoSelecionado;
            set
            {
                if (Equals(_estadoSelecionado, value))
                {
                    return;
                }
                _estadoSelecionado = value;
                OnPropertyChanged(nameof(EstadoSelecionado));
            }
        }

        public ObservableCollection<CidadePesquisa> Cidades
        {
            get => _Cidades;
            set
            {
                if (Equals(_Cidades, value))
                {
                    return;
                }
                _Cidades = value;
                // Only replacing the collection refreshes the filtered view; adding items to the
                // existing collection does not notify CidadesFiltradas.
                OnPropertyChanged(nameof(CidadesFiltradas));
                OnPropertyChanged(nameof(Cidades));
            }
        }

        private async Task LoadCidades()
        {
            CanRunCommand = false;
            IsBusy = true;
            var apiResult = await Get <ServiceResponseResult<ObservableCollection<CidadePesquisa>>>(SharedFunction.GetUrlApi(UrlApiBase.Frete, 1), $"estado/{EstadoSelecionado.Id}/cidade");
            if (apiResult != null && apiResult.Code == ServiceResponseCode.Ok)
            {
                Cidades = apiResult.Result;
            }
            IsBusy = false;
            CanRunCommand = true;
        }

    }

    public class CidadePesquisa : Cidade
    {
        private string m_SearchText;
        public string SearchText
        {
            // Built from Nome on first read and cached, so later changes to Nome do not affect
            // searches.
            get => m_SearchText ?? (m_SearchText = Nome.ToLower().RemoveAcentos());
        }
    }
}
