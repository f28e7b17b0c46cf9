/*
 * Lists the owner's sellers and opens the seller form for creating or editing. ReloadData fetches
 * all sellers into a private full list, _sellers, and copies it into the bound Sellers collection.
 * PerformSearch refilters Sellers from that full list by name without calling the server. The list
 * reloads on first Initialize and again when the form navigates back and asks for a refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Models;
using SyraBex.Services;
using ClienteEntities;
using PedidoEntities;
using UsuarioEntities;

namespace SyraBex.ViewModels
{
    public class ViewModelVendedorLista : BaseViewModel
    {
        public ICommand NewSellerCommand { get; }
        public ICommand EditSellerCommand { get; }
        public ICommand PerformSearchCommand { get; }

        /// <summary>
        /// The full, unfiltered result of the last successful fetch; searches always filter from
        /// this list, never from Sellers.
        /// </summary>
        private List<Vendedor> _allSellers = new List<Vendedor>();

        private List<Vendedor> _sellers
        {
            get { return _allSellers; }
            set
            {
                if (object.Equals(_sellers, value))
                    return;
                _allSellers = value;
                OnPropertyChanged("_sellers");
            }
        }

        private ObservableCollection<Vendedor> _sellersCollection = new ObservableCollection<Vendedor>();

        /// <summary>
        /// The collection bound to the view, holding either the full list or the current search
        /// result.
        /// </summary>
        public ObservableCollection<Vendedor> Sellers
        {
            get { return _sellersCollection; }
            set
            {
                if (object.Equals(Sellers, value))
                {
                    return;
                }

                _sellersCollection = value;
                OnPropertyChanged("Sellers");
            }
        }

        private string _sellerKey = string.Empty;

        public string SellerKey
        {
            get { return _sellerKey; }
            set
            {
                if (string.Equals(_sellerKey, value, StringComparison.Ordinal))
                    return;
                _sellerKey = value;
                OnPropertyChanged("SellerKey");
            }
        }

        public ViewModelVendedorLista(INavigationService navigationService, IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            NewSellerCommand = new DelegateCommand(async () => { await NewSeller(); });

            EditSellerCommand = new DelegateCommand<Vendedor>(async (Vendedor s) => { await EditSeller(s); });

            PerformSearchCommand = new DelegateCommand(PerformSearch);
            ReloadDataCommand = new DelegateCommand(async () => { await ReloadData(); });
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            await ReloadData();
        }

        public override async void NavigatedTo(INavigationParameters parameters)
        {
            // Reloads only on back navigation that carries the refresh flag, so returning from a
            // cancelled form keeps the current list and filter.
            if (parameters.GetNavigationMode() == NavigationMode.Back && parameters.GetIsRefreshList())
            {
                await ReloadData();
            }
        }

        private async Task ReloadData()
        {
            // IsBusy blocks overlapping reloads; a second request while one is running is ignored
            // rather than queued.
            if (IsBusy)
                return;

            IsBusy = true;

            Sellers.Clear();

            try
            {
                var url = $"Usuario/BuscarPorProprietario/Vendedor?tipoLista={Models.Vendedor.TipoListaAtivos.Todos}";

                var retorno = await this.Get<List<Vendedor>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario), url);

                // When the server returns null, the previous full list is kept and shown again. If
                // an exception occurs, Sellers stays empty and ShowEmptyView keeps its old value.
                if (retorno != null)
                    _sellers = new List<Vendedor>(retorno);

                // Any SellerKey filter is not reapplied here; after a reload the full list is
                // shown.
                Sellers.AddRange(_sellers);

                ShowEmptyView = !Sellers.Any();
            }
            catch (Exception ex)
            {
                SharedFunction.LoggingService.LogException(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public void PerformSearch()
        {
            Sellers.Clear();
            // An empty key restores the full list.
            if (string.IsNullOrEmpty(SellerKey))
            {
                Sellers.AddRange(_sellers);
                ShowEmptyView = !Sellers.Any();
                return;
            }

            // Case-insensitive substring match on Nome. For example, key "ana" matches "Mariana".
            var search = _sellers?.Where(p => p.Nome.ToLower().Contains(SellerKey.ToLower())).ToList() ??
                         new List<Vendedor>();

            // With no match Sellers stays cleared, so the empty view is shown instead of the
            // previous result.
            if (search.Count() > 0)
            {
                Sellers.Clear();
                Sellers.AddRange(search);
            }

            ShowEmptyView = !Sellers.Any();
        }

        private async Task NewSeller()
        {
            // New sellers start active with NivelAcesso 1536, and IdUsuario is not set here.
            // SaveSeller treats an IdUsuario of 0 as a create.
            var newSeller = new Vendedor
            {
                Ativo = true,
                NivelAcesso = 1536,
            };

            await NavigationService.TryNavigateModallyAsync("PrismNavigationPage/ViewVendedorCadastro",
                ("Seller", newSeller));
        }

        private async Task EditSeller(Vendedor seller)
        {
            // The form receives the result of Clone rather than the instance held in the list.
            var editSeller = seller.Clone<Vendedor>();

            await NavigationService.TryNavigateModallyAsync("PrismNavigationPage/ViewVendedorCadastro",
                ("Seller", editSeller));
        }
    }
}
