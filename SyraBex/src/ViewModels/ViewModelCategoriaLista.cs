/*
 * Shows a pickable list of categories loaded from the product API, pre-ticking any passed in the
 * "selecao" navigation parameter. ReloadData keeps the full result in _categorias, while
 * Categorias holds what the view currently shows. Filtering rebuilds Categorias from _categorias,
 * and tapping toggles an item's Selecionado flag and re-checks the save button. Saving navigates
 * back with the ticked items. Until a load returns at least one category, _categorias stays null,
 * so filtering falls back to an empty list and saving to the visible one.
 */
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
using SyraBex.Models.Catalogo;
using SyraBex.Resources;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelCategoriaLista : BaseViewModel
    {
        #region Variáveis

        /// <summary>
        /// The list bound to the view; each filter, tap or reload replaces it with a new collection
        /// rather than editing it in place.
        /// </summary>
        private ObservableCollection<RetornoCategoria> categorias;
        /// <summary>
        /// The unfiltered result of the last non-empty load; every filter starts from this list.
        /// </summary>
        private List<RetornoCategoria> _categorias;
        ICommand itemTappedCommand;
        ICommand salvarCommand;
        ICommand filterCategoriaCommand;
        ICommand closeCommand;
        private bool salvarHabilitado;
        private bool isEmpty;
        private bool isSelectionToReturnList;
        #endregion

        #region Propriedades
        private string _categoriaFiltrado;

        public ObservableCollection<RetornoCategoria> Categorias
        {
            get => categorias;
            set
            {
                // ObservableCollection compares by reference here, so every newly built collection
                // raises the change notification, even when its items are the same.
                if (Equals(Categorias, value))
                    return;

                categorias = value;
                OnPropertyChanged();
            }
        }

        public ICommand ItemTappedCommand
        {
            get => itemTappedCommand;
            set
            {
                if (Equals(itemTappedCommand, value))
                    return;

                itemTappedCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand SalvarCommand
        {
            get => salvarCommand;
            set
            {
                if (Equals(salvarCommand, value))
                    return;

                salvarCommand = value;
                OnPropertyChanged();
            }
        }
        public ICommand FilterCategoriaCommand
        {
            get => filterCategoriaCommand;
            set
            {
                if (Equals(filterCategoriaCommand, value))
                    return;

                filterCategoriaCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand CloseCommand
        {
            get => closeCommand;
            set
            {
                if (Equals(closeCommand, value))
                    return;

                closeCommand = value;
                OnPropertyChanged();
            }
        }

        public bool SalvarHabilitado
        {
            get => salvarHabilitado;
            set
            {
                if (salvarHabilitado == value)
                    return;

                salvarHabilitado = value;
                OnPropertyChanged();
            }
        }
        public bool IsEmpty
        {
            get => isEmpty;
            internal set
            {
                if (isEmpty == value)
                    return;

                isEmpty = value;
                OnPropertyChanged();
            }
        }
        public bool IsSelectionToReturnList
        {
            get => isSelectionToReturnList;
            internal set
            {
                if (isSelectionToReturnList == value)
                    return;

                isSelectionToReturnList = value;
                OnPropertyChanged();
            }
        }

        public string CategoriaFiltrado
        {
            get => _categoriaFiltrado;
            set
            {
                // Setting the text refilters at once; because the comparison is ordinal, a change
                // of case alone still triggers a refilter.
                if (string.Equals(_categoriaFiltrado, value, StringComparison.Ordinal))
                    return;

                _categoriaFiltrado = value;
                OnPropertyChanged();
                Filtrar(value);
            }
        }

        /// <summary>
        /// Categories to pre-tick on load, matched by IdCategoria; it is replaced when the
        /// "selecao" parameter is supplied.
        /// </summary>
        private List<RetornoCategoria> categoriaEdicao = new List<RetornoCategoria>();

        #endregion

        public ViewModelCategoriaLista(
            INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            this.ReloadDataCommand = new DelegateCommand(async () =>
            {
                await this.ReloadData();
            });


            ItemTappedCommand = new DelegateCommand<RetornoCategoria>((categoria) =>
            {
                this.SelecionaCategoria(categoria);
            });

            SalvarCommand = new DelegateCommand(async () =>
            {
                await Salvar();
            });
            // Called with no argument, so Filtrar uses the current CategoriaFiltrado text.
            FilterCategoriaCommand = new DelegateCommand(() =>
            {
                Filtrar();
            });

            CloseCommand = new DelegateCommand(async () =>
            {
                await Fechar();
            });
        }

        #region MétodosViewModelBase


        private async Task Fechar()
        {
            await this.NavigationService.TryNavigateBackAsync();
        }

        /// <summary>
        /// When both busca and CategoriaFiltrado are empty, the full list is shown; otherwise busca
        /// is used if given, else CategoriaFiltrado. string.Contains is ordinal and case-sensitive:
        /// with "Beb", "Bebidas" stays and "bebidas" is dropped. A non-empty search always drops
        /// items whose Nome is null.
        /// </summary>
        private void Filtrar(string busca = "")
        {
            var origem = _categorias ?? new List<RetornoCategoria>();

            if (string.IsNullOrEmpty(busca) && string.IsNullOrEmpty(CategoriaFiltrado))
            {
                this.Categorias = new ObservableCollection<RetornoCategoria>(origem);

            }
            else
            {
                this.Categorias = new ObservableCollection<RetornoCategoria>(
                    origem.Where(c => c.Nome != null && c.Nome.Contains((string.IsNullOrEmpty(busca) ? CategoriaFiltrado : busca))));
            }

            // IsEmpty follows the filtered result, so a search with no match shows the empty state
            // even when categories were loaded.
            this.IsEmpty = !this.Categorias.Any();
        }

        private async Task Salvar()
        {
            var param = new NavigationParameters();
            // Ticked items are taken from the full list, so a ticked category hidden by the filter
            // is still included in "categoriasSelecionadas".
            param.Add("categoriasSelecionadas", (_categorias ?? this.Categorias.ToList()).Where(c => c.Selecionado).ToList());
            await NavigationService.GoBackResultAsync(this, false, parameters: param);
        }

        private void SelecionaCategoria(RetornoCategoria categoria)
        {
            categoria.Selecionado = !categoria.Selecionado;
            // Reassigning Categorias raises its property change, so the view redraws the toggled
            // tick.
            this.Categorias = new ObservableCollection<RetornoCategoria>(this.Categorias);
            ValidaBotaoSalvar();
        }
        /// <summary>
        /// Save is enabled only while at least one item in the visible Categorias is ticked; ticked
        /// items hidden by a filter do not count.
        /// </summary>
        public void ValidaBotaoSalvar()
        {
            this.SalvarHabilitado = false;

            if (this.Categorias.Where(c => c.Selecionado).Count() > 0)
            {
                this.SalvarHabilitado = true;
            }
        }

        public override async void Initialize(Prism.Navigation.INavigationParameters parameters)
        {
            if (parameters.ContainsKey("selecao"))
            {
                categoriaEdicao = parameters.GetValue<List<RetornoCategoria>>("selecao");
            }

            // The selection list must be set before loading, because ReloadData reads
            // categoriaEdicao to decide which items start ticked.
            await ReloadData().ConfigureAwait(false);
        }

        public async Task ReloadData()
        {
            IsBusy = true;

            var url = "Produto/categorias?getOnlyUsedInProducts=true";


            var result = await this.Get<List<RetornoCategoria>>
                (baseUrl: SharedFunction.GetUrlApi(UrlApiBase.Produto, 2), methodName: url);

            // Cleared before filling, so a reload never appends to earlier results. If the call
            // returns null or an empty list, the view stays empty and _categorias keeps its
            // previous value.
            Categorias = new ObservableCollection<RetornoCategoria>();

            if (result != null && result != null && result.Count() > 0)
            {
                foreach (var categoria in result)
                {
                    // A category arriving with IdCategoria 5 is ticked when the "selecao" list
                    // holds any item with IdCategoria 5, so earlier choices show as ticked again
                    // on this screen.
                    if (categoriaEdicao != null && categoriaEdicao.Where(c => c.IdCategoria == categoria.IdCategoria).Any())
                    {
                        categoria.Selecionado = true;
                    }

                    this.Categorias.Add(categoria);
                }
                _categorias = result;
            }



            IsBusy = false;

            // After a reload every fetched category is shown, whatever text CategoriaFiltrado
            // holds.
            this.IsEmpty = !this.Categorias.Any();

        }

        #endregion


    }
}
