/*
 * Shows a fixed menu of three kinds of share text and opens the edit page for the one the user
 * picks. Initialize builds Items, and each entry carries a header, a description and an
 * EnumTipoTextoCompartilhamento value. The tap command calls NavigateTo. NavigateTo clears
 * CanExecuteCommand, runs the navigation built by NavigateToViewTextoCompartilharEditar, then sets
 * the flag again. Because the command observes that property, its CanExecuteChanged fires on both
 * changes.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using UsuarioEntities.Enum;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelConfigurarTextoCompartilhamento : BaseViewModel
    {
        private ObservableCollection<Models.MenuTextoCompartilhamento> _items;

        public ViewModelConfigurarTextoCompartilhamento(INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService)
            : base(navigationService,
                alertService,
                dialogService,
                eventAggregator,
                snackBarService,
                pushWooshService)
        {
            // The can-execute delegate ignores the tapped item and depends only on
            // CanExecuteCommand.
            NavigateToEditShareTextCommand = new DelegateCommand<Models.MenuTextoCompartilhamento>(NavigateTo, _ => CanExecuteCommand)
                .ObservesProperty(() => CanExecuteCommand);
        }

        public ObservableCollection<Models.MenuTextoCompartilhamento> Items
        {
            get => _items;
            set
            {
                if (Equals(Items, value)) return;
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public ICommand NavigateToEditShareTextCommand { get; }

        /// <summary>
        /// The navigation is awaited, so CanExecuteCommand stays false until the navigation
        /// finishes and re-entry is blocked for the whole navigation.
        /// </summary>
        public async void NavigateTo(Models.MenuTextoCompartilhamento item)
        {
            CanExecuteCommand = false;

            try
            {
                // The helper returns a delegate, so calling Invoke is what actually starts the
                // navigation, and awaiting it keeps the finally block from running early.
                await NavigateToViewTextoCompartilharEditar(item).Invoke();
            }
            finally
            {
                // The finally block re-enables the command even when the navigation throws.
                CanExecuteCommand = true;
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // The list is rebuilt on every Initialize, which replaces any earlier collection and
            // raises a change notification for Items.
            Items = new ObservableCollection<Models.MenuTextoCompartilhamento>
            {
                new Models.MenuTextoCompartilhamento
                {
                    Header = "Produto",
                    Description = "Texto exibido ao compartilhar um produto",
                    Type = EnumTipoTextoCompartilhamento.Produto
                },
                new Models.MenuTextoCompartilhamento
                {
                    Header = "Pedido",
                    Description = "Texto exibido ao compartilhar um pedido",
                    Type = EnumTipoTextoCompartilhamento.Pedido
                },
                new Models.MenuTextoCompartilhamento
                {
                    Header = "Catálogo",
                    Description = "Texto exibido ao compartilhar um catálogo",
                    Type = EnumTipoTextoCompartilhamento.Catalogo
                }
            };
        }

        /// <summary>
        /// The parameters are built when this method is called, but navigation starts only when the
        /// returned delegate is invoked. The selected menu item travels under the key
        /// "MenuTextoCompartilhamento".
        /// </summary>
        private System.Func<System.Threading.Tasks.Task> NavigateToViewTextoCompartilharEditar(Models.MenuTextoCompartilhamento menuTextoCompartilhamento)
        {
            var navigationParameters = new NavigationParameters
            {
                { "MenuTextoCompartilhamento", menuTextoCompartilhamento }
            };

            return async () => await NavigationService.TryNavigateAsync("ViewTextoCompartilhamentoEditar", navigationParameters);
        }
    }
}
