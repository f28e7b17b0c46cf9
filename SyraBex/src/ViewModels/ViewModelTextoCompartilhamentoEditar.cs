/*
 * A view model for editing one share text. Initialize takes the menu entry, builds its marker list
 * and loads the current text through IShareTextService, with IsLoading hiding the content
 * meanwhile. SalvarTexto sends the edited ShareText back for the same type. Tapping a marker
 * copies its value to the clipboard for pasting into the text, and a help alert explains this.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using UsuarioEntities.Enum;
using Xamarin.Essentials;
using SyraBex.Models;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// Editor of one share text (product, order or catalog). It opens with the stored text, or
    /// the default one, and offers the markers that the sharing screens replace for that type.
    /// </summary>
    public class ViewModelTextoCompartilhamentoEditar : BaseViewModel
    {
        #region Propriedades

        private MenuTextoCompartilhamento _menuTextoCompartilhamento;
        public MenuTextoCompartilhamento MenuTextoCompartilhamento
        {
            get => _menuTextoCompartilhamento;
            set
            {
                if (Equals(_menuTextoCompartilhamento, value)) return;
                _menuTextoCompartilhamento = value;
                OnPropertyChanged();
            }
        }

        private string _shareText;
        public string ShareText
        {
            get => _shareText;
            set
            {
                if (_shareText == value) return;
                _shareText = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set once in Initialize from a list that GetTags builds fresh on each call.
        /// </summary>
        private List<TagTextoCompartilhamento> _tags;
        public List<TagTextoCompartilhamento> Tags
        {
            get => _tags;
            set
            {
                if (Equals(_tags, value)) return;
                _tags = value;
                OnPropertyChanged();
            }
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value) return;
                _isLoading = value;
                OnPropertyChanged();
                // ShowContent is derived from IsLoading, so its change is raised here too; without
                // this, the content would stay hidden after loading.
                OnPropertyChanged(nameof(ShowContent));
            }
        }

        public bool ShowContent => !IsLoading;

        /// <summary>
        /// Resolved from the Prism container on each access rather than taken in the constructor.
        /// </summary>
        private IShareTextService ShareTextService => PrismApplicationBase.Current.Container.Resolve<IShareTextService>();

        #endregion

        #region Commands

        public ICommand SaveShareTextCommand { get; }
        public ICommand CopyTagToClipboardCommand { get; }
        public ICommand ShowHelperPopUpCommand { get; }

        #endregion

        public ViewModelTextoCompartilhamentoEditar(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // Each command wraps an async method through the base class. The generic form hands
            // CopiarTag the tapped marker as its parameter.
            SaveShareTextCommand = CreateCommandAsync(SalvarTexto);
            CopyTagToClipboardCommand = CreateCommandAsync<TagTextoCompartilhamento>(CopiarTag);
            ShowHelperPopUpCommand = CreateCommandAsync(MostrarAjuda);
        }

        /// <summary>
        /// This is async void, so navigation does not wait for the text. The
        /// "MenuTextoCompartilhamento" parameter must be present because its Type is read at once.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            MenuTextoCompartilhamento = parameters.GetValue<MenuTextoCompartilhamento>("MenuTextoCompartilhamento");
            // The markers are set before the load starts, so they are ready when the content
            // appears.
            Tags = GetTags(MenuTextoCompartilhamento.Type);

            IsLoading = true;
            // Whatever the service returns becomes the editable text; IsLoading brackets only this
            // call.
            ShareText = await ShareTextService.GetShareTextOrDefaultIfNotExistsBasedOnTypeAsync(MenuTextoCompartilhamento.Type);
            IsLoading = false;
        }

        /// <summary>
        /// The markers each sharing screen replaces for this type of text.
        /// </summary>
        private static List<TagTextoCompartilhamento> GetTags(EnumTipoTextoCompartilhamento tipo)
        {
            // Produto and Pedido both get the shop-name marker plus their own. Every other type
            // falls through to the catalog markers.
            switch (tipo)
            {
                case EnumTipoTextoCompartilhamento.Produto:
                    return new List<TagTextoCompartilhamento> { TagTextoCompartilhamento.TAG_NOME_FANTASIA, TagTextoCompartilhamento.TAG_PRODUTO_NOME, TagTextoCompartilhamento.TAG_PRODUTO_PRECO, TagTextoCompartilhamento.TAG_PRODUTO_LINK };
                case EnumTipoTextoCompartilhamento.Pedido:
                    return new List<TagTextoCompartilhamento> { TagTextoCompartilhamento.TAG_NOME_FANTASIA, TagTextoCompartilhamento.TAG_PEDIDO_LINK };
                default:
                    return new List<TagTextoCompartilhamento> { TagTextoCompartilhamento.TAG_CATALOGO_NOME, TagTextoCompartilhamento.TAG_CATALAGO_LINK };
            }
        }

        private async Task CopiarTag(TagTextoCompartilhamento tag)
        {
            // The marker's Value string goes to the clipboard, and the snackbar confirms the copy.
            await Clipboard.SetTextAsync(tag.Value);
            SnackBarService.Notify("Copiado", SnackBarDuration.Short);
        }

        private async Task MostrarAjuda()
        {
            await AlertService.DisplayAlertAsync("Texto de Compartilhamento",
                "Este é o texto enviado ao compartilhar. Toque em um marcador para copiá-lo e cole-o no texto: ao compartilhar, ele é trocado pela informação correspondente.");
        }

        /// <summary>
        /// Goes back only when the server stored the text; a failure keeps the editor open with the
        /// service's message.
        /// </summary>
        private async Task SalvarTexto()
        {
            try
            {
                IsLoading = true;
                await ShareTextService.UpdateShareTextBasedOnTypeAsync(MenuTextoCompartilhamento.Type, ShareText);
                // Loading ends before the snackbar and the navigation back.
                IsLoading = false;

                SnackBarService.Notify("Texto de compartilhamento salvo.", SnackBarDuration.Short);
                await NavigationService.TryNavigateBackAsync();
            }
            catch (Exception ex)
            {
                // Any exception from the save or from navigating back lands here. Loading is
                // cleared so the editor shows again, with the typed text kept for another try.
                IsLoading = false;
                await AlertService.DisplayAlertAsync(ex.Message);
            }
        }
    }
}
