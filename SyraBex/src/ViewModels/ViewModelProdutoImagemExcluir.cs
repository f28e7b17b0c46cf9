/*
 * Shows one image of a product, given as a ProdutoGrade under "produto" with its position under
 * "indexImagem", and deletes that image. Deletion is refused unless the product has at least two
 * images. After the user confirms, an image already stored for a saved product is removed through
 * the MultiFoto endpoints of the product API. Any other image is only dropped from the local list.
 * On success, Imagens is rebuilt without that image, Ordem is renumbered from 0 and IndexImagem
 * goes back to 0. CanDelete decides from the user's permissions whether deleting is offered.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Navigation;
using SyraBex.Core.Domain;
using Prism.Services;
using Prism.Services.Dialogs;
using Prism.Events;
using Xamarin.Essentials;
using System;
using Newtonsoft.Json;
using ProdutoEntities.Entities;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelProdutoImagemExcluir : BaseViewModel
    {
        public ICommand ExcluirImagemCommand { get; }
        public ICommand FecharJanelaCommand { get; }
       
        private ProdutoGrade _mainObject;
        public ProdutoGrade MainObject
        {
            get => _mainObject;
            set
            {
                if (Equals(_mainObject, value))
                    return;

                _mainObject = value;
                // NovoProduto is computed from MainObject, so its change is raised here too.
                OnPropertyChanged(nameof(NovoProduto));
                OnPropertyChanged(nameof(MainObject));
            }
        }

        private int _indexImagem;
        public int IndexImagem
        {
            get => _indexImagem;
            set
            {
                if (_indexImagem == value) return;

                _indexImagem = value;
                OnPropertyChanged(nameof(IndexImagem));
            }
        }

        /// <summary>
        /// The order of the checks matters. Administrador wins even if Cliente is also present, and
        /// Cliente denies access before the module check. For example, {Cliente, ModuloProduto}
        /// gives false, and {ModuloProduto} gives true through GetPermissoesModel.
        /// </summary>
        public bool CanDelete
        {
            get 
            {
                if (Usuario.Permissoes.Any(p => p == Core.Domains.Security.NivelAcessoUsuario.Administrador))
                    return true;

                if (Usuario.Permissoes.Any(p => p == Core.Domains.Security.NivelAcessoUsuario.Cliente))
                    return false;

                return Usuario.Permissoes.Any(p => GetPermissoesModel().Contains(p));
            }
        }

        /// <summary>
        /// An IdProduto of 0 marks a product not yet saved. None of its images are deleted through
        /// the API.
        /// </summary>
        public bool NovoProduto => MainObject.IdProduto == 0;
       
        public ViewModelProdutoImagemExcluir(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator,ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ExcluirImagemCommand = CreateCommandAsync(ExcluirImagem);
            FecharJanelaCommand = CreateCommandAsync(FecharJanela);
        }

        public override void Initialize(INavigationParameters parameters)
        {
            MainObject = parameters.GetValue<ProdutoGrade>("produto");
            IndexImagem = parameters.GetValue<int>("indexImagem");
        }

        private async Task FecharJanela()
        {
            await NavigationService.TryNavigateBackAsync();
        }

        public override Core.Domains.Security.NivelAcessoUsuario[] GetPermissoesModel() => new Core.Domains.Security.NivelAcessoUsuario[] { 
            Core.Domains.Security.NivelAcessoUsuario.ModuloProduto
        };

        private async Task ExcluirImagem()
        {
            // With a single image, the user gets an alert and nothing is removed.
            if (MainObject.Imagens.Count > 1)
            {
                if(await AlertService.DisplayQuestionAsync("Confirma a exclusão da imagem ?"))
                {
                    try
                    {
                        await ValidaExcluiImagem();
                    }
                    catch(Exception e)
                    {
                        throw new Exception(e.Message);
                    }
                }
            }
            else
                await AlertService.DisplayAlertAsync("Não é possivel excluir, o produto precisa ter no mínimo uma imagem!");
        }

        async Task ValidaExcluiImagem()
        {
            bool _remove = false;
            // IndexImagem must be a valid position in Imagens at this point.
            var _deleteImagem = MainObject.Imagens[IndexImagem];

            if (!NovoProduto)
            {
                // An IdProdutoImagem of 0 marks an image that was never stored, so it is only
                // removed from the list.
                if(_deleteImagem.IdProdutoImagem != 0)
                {
                    if (MainObject.Imagens.Count > 1)
                    {
                        // If the API removal fails, _remove stays false and Imagens is left
                        // unchanged.
                        _remove = await RemoverMultiFotosAPI(_deleteImagem);
                    }
                    else
                        await AlertService.DisplayAlertAsync("Não é possivel remover todas as imagens!\r\n\r\nPara remover esta imagem, insira uma nova e depois tente novamente.");
                }
                else
                {
                    _remove = true;
                }
            }
            else
                _remove = true;

            if (_remove)
            {
                // The images are compared with Equals and the ones kept are cloned and renumbered.
                // For example, A(0), B(1), C(2) with B deleted becomes A(0), C(1), because index
                // starts at -1 and is raised before each assignment.
                var _imagens = new ObservableCollection<ProdutoImagemWeb>();
                int index = -1;
                foreach (var imagem in MainObject.Imagens)
                {
                    if (!imagem.Equals(_deleteImagem))
                    {
                        index += 1;
                        var newImagem = imagem.Clone();
                        newImagem.Ordem = index;
                        _imagens.Add(newImagem);
                    }
                }

                MainObject.Imagens = _imagens;
                // The old position may no longer exist. Deleting index 2 out of 3 images leaves
                // only positions 0 and 1.
                IndexImagem = 0;
            }
        }

        /// <summary>
        /// First asks "MultiFoto" to delete a one-item list holding the image. If that fails, it
        /// tries "MultiFoto/principal" with the image's ImagemUrl. The result is true when either
        /// call succeeds.
        /// </summary>
        private async Task<bool> RemoverMultiFotosAPI(ProdutoImagemWeb deleteImage)
        {
            var _multiFotosArr = new System.Collections.Generic.List<ProdutoImagemWeb>();
            _multiFotosArr.Add(deleteImage);
            
            bool retorno = await Delete(SharedFunction.GetUrlApi(UrlApiBase.Produto, 3), "MultiFoto", _multiFotosArr);
            if (!retorno)
            {
                retorno = await Delete(SharedFunction.GetUrlApi(UrlApiBase.Produto, 3), "MultiFoto/principal", deleteImage.ImagemUrl);
            }

            return retorno;
        }
    }
}
