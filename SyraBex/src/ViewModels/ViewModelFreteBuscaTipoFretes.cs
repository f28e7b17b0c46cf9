/*
 * Lets the user pick a freight region and returns it to the calling page. Initialize and
 * ReloadDataCommand both run LoadRegioes, which fetches the region list and replaces RegioesFrete
 * only when the response is Ok. SelecionaRegiao then goes back with the tapped region.
 * CanRunCommand is lowered while loading or navigating, and both commands re-raise
 * CanExecuteChanged whenever it changes.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Prism.Events;
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using CalbeMex.Entities.RegioesFretes;
using SyraBex.Core.Domain;
using System.Windows.Input;
using CalbeMex.Entities.Cidades;
using CalbeMex.Entities.Estados;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelFreteBuscaTipoFretes : BaseViewModel
    {
        public ICommand SelecionaRegiaoCommand { get; }

        public ViewModelFreteBuscaTipoFretes(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ReloadDataCommand = new DelegateCommand(async () => await LoadRegioes()).ObservesProperty(() => CanRunCommand);
            SelecionaRegiaoCommand = new DelegateCommand<RegiaoFrete>(SelecionaRegiao).ObservesProperty(() => CanRunCommand);
        }
        private async void SelecionaRegiao(RegiaoFrete regiao)
        {
            CanRunCommand = false;
            NavigationParameters parameters = new NavigationParameters();
            // Unlike the state and city pages, the selected region is passed as it is, not cloned,
            // under the "regiaoselecionada" key.
            parameters.Add("regiaoselecionada", regiao);
            await NavigationService.GoBackResultAsync(this, true, parameters);
            // CanRunCommand is restored only after the go-back call completes, so it stays false
            // for the whole navigation.
            CanRunCommand = true;
        }
        public override async void Initialize(INavigationParameters parameters)
        {
            await LoadRegioes();
        }

        private ObservableCollection<RegiaoFrete> _RegioesFrete { get; set; } = new ObservableCollection<RegiaoFrete>();

        public ObservableCollection<RegiaoFrete> RegioesFrete
        {
            get => _RegioesFrete;
            set
            {
                if (Equals(_RegioesFrete, value))
                {
                    return;
                }
                _RegioesFrete = value;
                OnPropertyChanged(nameof(RegioesFrete));
            }
        }

        private async Task LoadRegioes()
        {
            CanRunCommand = false;
            IsBusy = true;
            var apiResult = await Get<ServiceResponseResult<ObservableCollection<RegiaoFrete>>>(SharedFunction.GetUrlApi(UrlApiBase.Frete, 1), $"frete/regiao");
            // A null result or a non-Ok code keeps the previous list, so a failed reload leaves
            // the earlier regions on screen.
            if (apiResult != null && apiResult.Code == ServiceResponseCode.Ok)
            {
                RegioesFrete = apiResult.Result;
            }
            IsBusy = false;
            CanRunCommand = true;
        }
    }
}
