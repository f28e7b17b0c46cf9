/*
 * Edits one product category received through the "categoria" navigation parameter, then leaves
 * the page in one of two ways. Saving first requires a non-empty Nome. A category with a nonzero
 * IdCategoria is sent with a PUT to "produto/alterarCategoria" on the product API, and the page
 * goes back with true. Any other category is not sent to the API: the page goes back with false
 * and hands the category back under "categoria" for the previous page to handle. Cancel goes back
 * with no result.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using ProdutoEntities.Entities;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelProdutoCategoriaManutencao : BaseViewModel
    {
        private Categoria _categoriaCurrentEdit;

        public ICommand SaveEditCategoryCommand { get; }
        public ICommand CancelarCommand { get; }

        public Categoria CategoriaCurrentEdit
        {
            get => _categoriaCurrentEdit;
            set
            {
                if (Equals(_categoriaCurrentEdit, value))
                    return;

                _categoriaCurrentEdit = value;
                OnPropertyChanged("CategoriaCurrentEdit");
            }
        }

        public ViewModelProdutoCategoriaManutencao(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            SaveEditCategoryCommand = CreateCommandAsync(SaveEditCategory);
            CancelarCommand = CreateCommandAsync(async () => { await NavigationService.TryNavigateBackAsync(); });
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // The categories list passes a new Categoria for creation or categoria.Clone() for
            // editing, and this property holds whichever object arrives.
            CategoriaCurrentEdit = parameters.GetValue<Categoria>("categoria");
        }

        private async Task SaveEditCategory()
        {
            // Nome is the only field checked before saving or returning.
            if (CategoriaCurrentEdit.Nome.IsNullOrEmpty())
            {
                await AlertService.DisplayAlertAsync("Os seguintes campos são obrigatórios ou estão inválidos:\n\n\r• Nome");
            }
            else
            {
                // An IdCategoria of 0 is treated as a category the API has not stored yet.
                if(CategoriaCurrentEdit.IdCategoria != 0)
                {
                    if (!await Put(SharedFunction.GetUrlApi(UrlApiBase.Produto, 2), "produto/alterarCategoria", CategoriaCurrentEdit))
                    {
                        SnackBarService.Notify("Houve um problema ao alterar a categoria. Por favor, tente novamente em alguns instantes.", SnackBarDuration.Short);
                        // On failure the page stays open with the user's edits, so saving can be
                        // tried again.
                        return;
                    }
                    SnackBarService.Notify("Categoria alterada com sucesso.", SnackBarDuration.Long);
                    await NavigationService.GoBackResultAsync(this, true);
                } else
                {
                    // The new category goes back to the previous page under "categoria" without
                    // any API call from here.
                    await NavigationService.GoBackResultAsync(this, false, ("categoria", CategoriaCurrentEdit));
                }
            }
        }
    }
}
