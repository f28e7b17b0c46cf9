/*
 * Loads the user's product catalogs from the Produto API into a bindable list and lets the user
 * open a catalog for editing or creation, or share a link to it. ReloadData fills Catalogos on
 * initialization, on the reload command, and when navigation passes refreshList set to true.
 * IsBusy keeps reloads from overlapping. The edit and share commands observe CanExecuteCommand,
 * which each handler clears while it runs and restores in finally, so repeated taps are ignored.
 * Sharing builds text from a template, shares it, then posts a share record to the Configuracao
 * API.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using ProdutoEntities.Entities;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Models;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelCatalogoProdutosLista : BaseViewModel
    {
        public ICommand ShowManutencaoCommand { get; }
        public ICommand CompartilharCommand { get; }

        /// <summary>
        /// ReloadData assigns a fresh collection once and then adds items straight to this field,
        /// so the view gets one Catalogos change followed by collection-change notifications.
        /// </summary>
        private ObservableCollection<ProdutoEntities.Entities.Catalogo> _catalogos;
        public ObservableCollection<ProdutoEntities.Entities.Catalogo> Catalogos
        {
            get { return _catalogos; }
            private set
            {
                // Assigning the same instance again raises no PropertyChanged.
                if (Equals(Catalogos, value))
                    return;

                _catalogos = value;
                OnPropertyChanged(nameof(Catalogos));
            }
        }

        public ViewModelCatalogoProdutosLista(
            INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // Both commands receive the catalog as their parameter and are enabled only while
            // CanExecuteCommand is true.
            ShowManutencaoCommand = new DelegateCommand<Catalogo>(async (c) => await ShowManutencao(c)).ObservesCanExecute(() => CanExecuteCommand);
            CompartilharCommand = new DelegateCommand<Catalogo>(async (c) => await Compartilhar(c)).ObservesCanExecute(() => CanExecuteCommand);
            ReloadDataCommand = new DelegateCommand(async () => {
                await ReloadData();
            });
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            await ReloadData();
        }

        public override async void NavigatedTo(INavigationParameters parameters)
        {
            // Only an explicit true under refreshList triggers a reload; a missing key or false
            // keeps the current list.
            if (parameters.ContainsKey("refreshList"))
            {
                if (parameters.GetValue<bool>("refreshList"))
                {
                    await ReloadData();
                }
            }
        }

        private async Task Compartilhar(Catalogo catalogo)
        {
            CanExecuteCommand = false;

            try
            {
                // The share record is posted last, so it is skipped if building or sharing the
                // text throws.
                string shareText = await GetShareText(catalogo);

                await ShareText(shareText, "Compartilhando o catálogo " + catalogo.Nome);

                await UpdateBICompartilhamento(catalogo);
            }
            catch (Exception e)
            {
                
            }
            finally
            {
                CanExecuteCommand = true;
            }
        }

        /// <summary>
        /// Records the shared catalog id and the current UsuarioId on version 1 of the Configuracao
        /// API; the response is not inspected.
        /// </summary>
        private async Task UpdateBICompartilhamento(Catalogo catalogo)
        {
            var bi = new ConfiguracaoEntities.Entities.BI.BICompartilhamentoHistorico
            {
                IdCatalogo = catalogo.IdCatalogo,
                IdVendedorUsuario = UsuarioId
            };

            await Post<ServiceResponse>(
                baseUrl: SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 1),
                methodName: "BusinessIntelligence/Compartilhamento",
                bodyObject: bi);
        }

        private async Task<string> GetShareText(Catalogo catalogo)
        {
            // The partner web URL is used when present; null falls back to the app's default web
            // base URL.
            var urlParceiro = await GetBaseUrlWebAppParceiro(ApiEnvironment);
            var _baseUrlWeb = urlParceiro ?? SharedFunction.GetBaseUrlWebApp();

            var shareTextService = Prism.PrismApplicationBase.Current.Container.Resolve<IShareTextService>();

            string dominio = await shareTextService.GetCatalogShareTextOrDefaultIfNotExistsAsync();
            // With user id 7 and catalog id 12 the link ends in /catalogo/7/12.
            string url = $"{_baseUrlWeb}/catalogo/{Usuario.IdUsuario}/{catalogo.IdCatalogo}";

            // string.Replace swaps every occurrence of the name tag and the link tag in the
            // template.
            return dominio
                .Replace(TagTextoCompartilhamento.TAG_CATALOGO_NOME.Value, catalogo.Nome)
                .Replace(TagTextoCompartilhamento.TAG_CATALAGO_LINK.Value, url);
        }

        private async Task ReloadData()
        {
            // A reload requested while another is running is dropped, not queued.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // The list is emptied before the request, so if the request fails it stays empty.
                Catalogos = new ObservableCollection<ProdutoEntities.Entities.Catalogo>();

                var serviceResult = await Get<ServiceResponseResult<ObservableCollection<ProdutoEntities.Entities.Catalogo>>>(
                    baseUrl: SharedFunction.GetUrlApi(UrlApiBase.Produto, 1),
                    methodName: "catalogo/listar");

                // Items are kept only when the result code is Ok; any other code
                // leaves the list empty and shows EmptyList.
                if (serviceResult != null && serviceResult.Code == ServiceResponseCode.Ok)
                {
                    foreach (var item in serviceResult.Result)
                        _catalogos.Add(item);
                }

                // If the request throws, this line is not reached and ShowViewType keeps its
                // previous value.
                ShowViewType = _catalogos.Any() ? ShowViewType.None : ShowViewType.EmptyList;
            }
            catch (Exception e)
            {
               
            }
            finally
            {
                IsBusy = false;
            }
            
        }

        private async Task ShowManutencao(ProdutoEntities.Entities.Catalogo catalogo = null)
        {
            CanExecuteCommand = false;

            try
            {
                // A null catalog becomes a new one with IdCatalogo 0 and Status true. The
                // maintenance page receives cat.Clone() under the key catalogo. exec returns at
                // its first await, so finally re-enables the commands before navigation completes.
                var exec = new Action(async () => {
                    var cat = catalogo ?? new Catalogo() { IdCatalogo = 0, Status = true };

                    await NavigationService.TryNavigateAsync(nameof(Views.ViewCatalogoProdutosManutencao),
                        ("catalogo", cat.Clone()));
                });

                // Opening an existing catalog is never limited.
                if (catalogo != null)
                {
                    exec();
                    return;
                }

                // When CampanhaVinculo.IdParceiro is 0, at most one catalog may be created. For
                // example, with one catalog listed, Count 1 is not below 1, so an alert is shown
                // instead. A nonzero IdParceiro creates without this check.
                int limiteMaximoCatalogos = 1;
                if (CampanhaVinculo.IdParceiro == 0)
                {
                    if (_catalogos.Count < limiteMaximoCatalogos)
                        exec();
                    else
                        await AlertService.DisplayAlertAsync("Atenção", $"É possível cadastrar {limiteMaximoCatalogos} catálogo nessa versão do aplicativo e você atingiu esse limite.");
                }
                else
                {
                    exec();
                }
            }
            catch (Exception e)
            {
                
            }
            finally
            {
                CanExecuteCommand = true;
            }
        }
    }
}
