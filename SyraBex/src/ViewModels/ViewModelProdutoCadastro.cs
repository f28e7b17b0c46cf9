/*
 * Drives a product create/edit screen: the product arrives as the "produto" navigation parameter,
 * its first grade and image list are normalised, and commands edit, validate, save or delete it
 * through the base class's Post, Put and Delete helpers. New products keep picked images as local
 * files until the product is created, and SaveProducts then uploads them through SaveImages.
 * Existing products upload each image as soon as it is picked. Every command observes the shared
 * CanExecuteCommand flag, so while one command runs, all are disabled. Image Ordem values are
 * renumbered from list position whenever the image collection changes.
 */
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Common;
using Prism.Events;
using Prism.Interfaces;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Prism.Services.Dialogs.Events;
using ProdutoEntities.Entities;
using ProdutoEntities.ViewModelApp;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Essentials;
using SyraBex.Core.Domain;
using SyraBex.Services;
using SyraBex.Views;

namespace SyraBex.ViewModels
{
    public class ViewModelProdutoCadastro : BaseViewModel
    {
        /// <summary>
        /// Backing field for MainObject.
        /// </summary>
        private ProdutoGrade dvo;

        public System.Windows.Input.ICommand CopyToClipBoardCommand { get; }
        public System.Windows.Input.ICommand InsereGradeFakeCommand { get; }
        public System.Windows.Input.ICommand SaveProductsCommand { get; }
        public System.Windows.Input.ICommand CategoryCommand { get; }
        public System.Windows.Input.ICommand NovaImagemCommand { get; }
        public System.Windows.Input.ICommand AbrirPopUpExclusaoCommand { get; }
        public System.Windows.Input.ICommand ExcluirProdutoCommand { get; }
        /// <summary>
        /// The setter notifies CanEdit, ValidateObject and NovoProduto along with MainObject,
        /// because all three are computed from this object and bindings would otherwise keep stale
        /// values.
        /// </summary>
        public ProdutoGrade MainObject
        {
            get => dvo;
            set
            {
                if (Equals(dvo, value)) return;
                dvo = value;
                OnPropertyChanged(nameof(CanEdit));
                OnPropertyChanged(nameof(ValidateObject));
                OnPropertyChanged(nameof(NovoProduto));
                OnPropertyChanged(nameof(MainObject));
            }
        }

        /// <summary>
        /// True for a product the server has not yet assigned an id; this decides whether picked
        /// images are uploaded at once or only after creation. With no product loaded, null == 0 is
        /// false.
        /// </summary>
        public bool NovoProduto
        {
            get { return MainObject?.IdProduto == 0; }
        }

        public ViewModelProdutoCadastro(
         INavigationService navigationService,
         IPageDialogService alertService,
         IDialogService dialogService,
         IEventAggregator eventAggregator,
         ISnackBarService snackBarService,
         IPushWooshService pushWooshService
     ) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // Each command observes the same CanExecuteCommand flag. A method that clears it
            // therefore disables every button until it sets the flag back to true.
            SaveProductsCommand = new DelegateCommand(async () => await SaveProducts())
            .ObservesCanExecute(() => CanExecuteCommand);

            CategoryCommand = new DelegateCommand(async () => await Category())
            .ObservesCanExecute(() => CanExecuteCommand);

            NovaImagemCommand = new DelegateCommand(async () => await ShowSelecionarImagem())
            .ObservesCanExecute(() => CanExecuteCommand);

            AbrirPopUpExclusaoCommand = new DelegateCommand<ProdutoImagemWeb>(async (i) => await OpenPopUpExclusao(i))
            .ObservesCanExecute(() => CanExecuteCommand);

            ExcluirProdutoCommand = new DelegateCommand(async () => await DeleteProduct())
            .ObservesCanExecute(() => CanExecuteCommand);

            CopyToClipBoardCommand = new DelegateCommand(
                    async () => await CopyToClipBoard()).ObservesCanExecute(() => CanExecuteCommand);
        }

        /// <summary>
        /// Copies the product description to the system clipboard and confirms with a short
        /// snackbar.
        /// </summary>
        private async System.Threading.Tasks.Task CopyToClipBoard()
        {
            await Clipboard.SetTextAsync(MainObject.Descricao);
            SnackBarService.Notify("Copiado", SnackBarDuration.Short);
        }

        /// <summary>
        /// Order matters here. The product is stored first, then ValidateGrade guarantees a first
        /// grade, and the handler is subscribed before the initial renumbering. This way later
        /// adds, removes and replacements keep Ordem in line with list position. The "produto"
        /// parameter must be present.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            MainObject = parameters.GetValue<ProdutoGrade>("produto");
            ValidateGrade();
            MainObject.Imagens.CollectionChanged += Imagens_CollectionChanged;
            ResolveImagesOrder(MainObject.Imagens);
        }
        /// <summary>
        /// The category result is applied only when coming back from the categories page opened by
        /// Category(). Other back navigations leave the product's category untouched.
        /// </summary>
        public override void NavigatedTo(INavigationParameters parameters)
        {
            var mode = parameters.GetNavigationMode();
            var previousModelHome = parameters.GetPreviousModelName();
            if (mode == NavigationMode.Back && previousModelHome == "ViewModelProdutoCategorias")
            {
                MainObject.Categoria = parameters.GetValue<Categoria>("categoria");
            }
        }

        /// <summary>
        /// Guarantees that Grades[0] exists and has non-null price, stock and promotional price,
        /// because Validate, SaveProducts and AddImage read the first grade directly. A product
        /// without grades receives a single zeroed, active grade and is marked as TemGrade = false.
        /// An empty but non-null list is left empty.
        /// </summary>
        private void ValidateGrade()
        {
            if (MainObject?.Grades == null)
            {
                MainObject.Grades = new System.Collections.ObjectModel.ObservableCollection<Grade>
                {
                    new Grade
                    {
                        Estoque = 0,
                        Preco = 0.00m,
                        PrecoPromocional = 0.00m,
                        Ativo = true
                    }
                };
                MainObject.TemGrade = false;
            }
            else if (MainObject.Grades.Any())
            {
                if (MainObject.Grades[0].Preco == null)
                    MainObject.Grades[0].Preco = 0.00m;
                if (MainObject.Grades[0].Estoque == null)
                    MainObject.Grades[0].Estoque = 0;
                if (MainObject.Grades[0].PrecoPromocional == null)
                    MainObject.Grades[0].PrecoPromocional = 0.00m;
            }
        }

        /// <summary>
        /// Asks for confirmation, shows a loading page and deletes the product together with its
        /// first grade's id. The id falls back to 0 when there is no grade. On success it returns
        /// to the previous page with a true result. A false result or an exception clears the
        /// loading popup and shows an alert. The flag is restored on every path.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteProduct()
        {
            CanExecuteCommand = false;
            var answer = await AlertService.DisplayQuestionAsync($"Excluir o produto {MainObject.Nome} ?");
            if (answer)
            {
                try
                {
                    await NavigationService.NavigateAsync(nameof(ViewLoading));

                    // Builds a path such as "produto/42/grade/7" for product 42 whose first grade
                    // is 7.
                    var deleteResult = await Delete(SharedFunction.GetUrlApi(UrlApiBase.Produto, 5),
                        $"produto/{MainObject.IdProduto}/grade/{MainObject.Grades.FirstOrDefault()?.IdGrade ?? 0}");

                    if (!deleteResult)
                    {
                        await NavigationService.TryClearPopupStackAsync();
                        await AlertService.DisplayAlertAsync("Erro na rede, por favor tente novamente.");
                        CanExecuteCommand = true;
                        return;
                    }

                    await NavigationService.TryClearPopupStackAsync();

                    await NavigationService.GoBackResultAsync(this, true);
                    SnackBarService.Notify("Produto excluído.", SnackBarDuration.Short);

                }
                catch (Exception ex)
                {
                    await NavigationService.TryClearPopupStackAsync();
                    await AlertService.DisplayAlertAsync("Houve um problema, tente novamente.");
                    SharedFunction.LoggingService.LogException(ex);
                }
            }
            CanExecuteCommand = true;
        }

        /// <summary>
        /// Any change to the image list, including a replaced item, renumbers every image.
        /// </summary>
        private void Imagens_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ResolveImagesOrder(MainObject.Imagens);
        }

        /// <summary>
        /// Assigns 0-based positions in enumeration order. For three images the Ordem values become
        /// 0, 1 and 2, whatever they were before.
        /// </summary>
        private void ResolveImagesOrder(IEnumerable<ProdutoImagemWeb> images)
        {
            int contador = 0;
            foreach (var item in images)
            {
                item.Ordem = contador;
                contador++;
            }
        }

        /// <summary>
        /// Flattens every validation error into one alert, one message per line. Two known texts
        /// are swapped for friendlier ones: "Nome do produto" becomes "Informe um nome para o
        /// produto.". All other messages pass through unchanged.
        /// </summary>
        public override async System.Threading.Tasks.Task ShowErrorMessages(bool showTitleMsg = true, bool showCountErros = false)
        {
            string messages = string.Empty;
            foreach (var erros in Errors.GetAllErrors())
            {
                foreach (var error in erros.Value)
                {
                    string erro = (error == "Nome do produto") 
                        ? "Informe um nome para o produto." 
                        : (error == "O preço precisa ser maior do que 0.") ? "Informe um valor para o produto." : error;

                    messages += erro + $"\r\n";
                }
            }
            await AlertService.DisplayAlertAsync(messages);
        }

        /// <summary>
        /// Pairs the current user with the product, so that a binding can receive both as one
        /// value.
        /// </summary>
        public Tuple<SyraBex.Core.Domains.Security.Usuario, ProdutoGrade> ValidateObject
        {
            get { return new Tuple<Core.Domains.Security.Usuario, ProdutoGrade>(Usuario, MainObject); }
        }

        /// <summary>
        /// Rules are checked in order and the first match wins. A product with TemGrade is never
        /// editable. An ADMINISTRADOR may edit even if they also hold SUPORTE. A SUPORTE user
        /// without admin may not edit. Anyone else may edit if any of their permissions appears in
        /// GetPermissoesModel().
        /// </summary>
        public bool CanEdit
        {
            get
            {
                if (MainObject?.TemGrade == true) return false;

                if (Usuario.Permissoes.Any(p => p == SyraBex.Core.Domains.Security.NivelAcessoUsuario.ADMINISTRADOR)) return true;

                if (Usuario.Permissoes.Any(p => p == SyraBex.Core.Domains.Security.NivelAcessoUsuario.SUPORTE)) return false;

                return Usuario.Permissoes.Any(p => GetPermissoesModel().Contains(p));
            }
        }

        /// <summary>
        /// Returns the first failing rule only. A product priced at 0 and with no name gets the
        /// price message, not the name message. Apart from the grades check, the rules assume a
        /// non-null first grade, which ValidateGrade provides.
        /// </summary>
        public (bool Result, string message) Validate()
        {
            if (MainObject.Grades == null || !MainObject.Grades.Any())
                return (false, "Não há uma Grade interna para essa operação!");

            if (MainObject.Grades.ToList()[0].Preco <= 0.00m)
                return (false, "Não é possível salvar o produto com preço igual a Zero!");

            if (MainObject.Nome.IsNullOrEmpty())
                return (false, "Não é possível salvar o produto sem um Nome!");

            if (MainObject.Imagens == null || !MainObject.Imagens.Any())
                return (false, "Não é possível salvar o produto sem ao menos uma imagem!");

            // The promotional label requires a promotional price. A null price does not compare
            // equal to 0, so only an explicit 0 is rejected.
            if (!string.IsNullOrEmpty(MainObject.Grades[0].LabelPromocional) && MainObject.Grades[0].PrecoPromocional == 0)
                return (false, "Caso seja inserida uma flag promocional é necessário que o valor promocional seja maior que zero!");

            return (true, string.Empty);
        }

        /// <summary>
        /// The early return ignores re-entry while another command is running. Every exit,
        /// including a validation failure, passes through finally and re-enables the commands.
        /// </summary>
        private async System.Threading.Tasks.Task SaveProducts()
        {
            if (!CanExecuteCommand) return;

            try
            {
                CanExecuteCommand = false;

                var valid = Validate();
                if (!valid.Result)
                {
                    await AlertService.DisplayAlertAsync(valid.message);
                    return;
                }

                var _completeObj = new NavigationParameters();

                // Creation path: the product is activated, the first grade's price and stock are
                // copied onto the product, and it is posted. A first grade priced 12.50 gives
                // Preco 12.50, while a null or non-positive value gives 0. Images are uploaded
                // only after the server has returned ids.
                if(MainObject.IdProduto == 0)
                {
                    MainObject.Ativo = true;
                    MainObject.Grades.FirstOrDefault()
                    .Ativo = MainObject.Ativo;

                    MainObject.Preco = MainObject.Grades?.FirstOrDefault()?.Preco > 0
                        ? MainObject.Grades.FirstOrDefault().Preco.Value : 0;

                    MainObject.Estoque = MainObject.Grades?.FirstOrDefault()?.Estoque > 0
                        ? MainObject.Grades.FirstOrDefault().Estoque.Value : 0;

                    var _createResult = await Post<SyraBex.Core.Domain.ServiceResponseResult<ProdutoGradeLista>>(
                        SharedFunction.GetUrlApi(UrlApiBase.Produto, 4),
                        "produto/cadastrar/comretorno",
                        MainObject);

                    // A missing result or an id of 0 means nothing was created. The method stops
                    // before any image is uploaded.
                    if (_createResult?.Result == null || _createResult?.Result.IdProduto == 0)
                    {
                        await NavigationService.ClearPopupStackAsync();
                        await AlertService.DisplayAlertAsync("Houve um problema ao cadastrar o produto. Por favor, tente novamente em alguns instantes.");
                        return;
                    }

                    var _produtoCreated = _createResult.Result;

                    if (_produtoCreated != null)
                    {
                        // The server's product and grade ids are copied into the local object, so
                        // that SaveImages can attach them to each image.
                        MainObject.IdProduto = _produtoCreated.IdProduto;
                        MainObject.Grades.First().IdProduto = _produtoCreated.IdProduto;
                        MainObject.Grades.First().IdGrade = _produtoCreated.IdGrade ?? 0;
                        MainObject.OrigemCadastro = OrigemCadastro.MOBILE;
                    }
                    await SaveImages();
                    // "refresh" tells the previous page whether a new product was added (true) or
                    // an existing one was edited (false).
                    _completeObj.Add("refresh", true);
                }
                else
                {
                    // The product's active state follows the first grade's, defaulting to active
                    // when unset.
                    MainObject.Ativo = MainObject.Grades.ToList()[0].Ativo ?? true;
                    var _resultEdit = await Put<SyraBex.Core.Domain.ServiceResponse>(
                        SharedFunction.GetUrlApi(UrlApiBase.Produto, 5),
                            $"produto/{MainObject.IdProduto}",
                            MainObject);

                    if (_resultEdit == null || _resultEdit.Code != ServiceResponseCode.Ok)
                    {
                        await NavigationService.ClearPopupStackAsync();
                        await AlertService.DisplayAlertAsync("Houve um problema ao editar o produto. Por favor, tente novamente em alguns instantes.");
                        return;
                    }
                    _completeObj.Add("refresh", false);
                }

                // The previous page receives the saved product and this view model's name, so it
                // can tell where the result came from.
                _completeObj.Add("produto", MainObject);
                _completeObj.Add("previousModelName", ModelName);
                await NavigationService.TryClearPopupStackAsync();
                await NavigationService.GoBackAsync(_completeObj);
            }
            catch (Exception ex)
            {
                _ = ex;
                await NavigationService.TryClearPopupStackAsync();
                await AlertService.DisplayAlertAsync("Ops! Houve um problema. por favor, tente novamente em alguns instantes.");
            }
            finally
            {
                CanExecuteCommand = true;
            }
        }
        /// <summary>
        /// Uploads images in list order and stops at the first one that returns null. This happens
        /// on a failed upload, but also for an image that already has a server id. Each successful
        /// upload replaces the local entry with the server's copy, which triggers renumbering. Any
        /// exception ends the loop and shows a single alert.
        /// </summary>
        private async System.Threading.Tasks.Task SaveImages()
        {
            try
            {
                int _index = 0;
                while (_index < MainObject.Imagens.Count)
                {
                    MainObject.Imagens[_index].IdProduto = MainObject.IdProduto;
                    MainObject.Imagens[_index].IdGrade = MainObject.Grades?.First().IdGrade;
                    MainObject.Imagens[_index].Ordem = _index;
                    var _saved = await SaveImagesOnServer(MainObject.Imagens[_index]);
                    if (_saved == null) break;
                    MainObject.Imagens[_index] = _saved;
                    _index++;
                }
            }
            catch (Exception ex)
            {
                _ = ex;
                await AlertService.DisplayAlertAsync("Não foi possível cadastrar as imagens, por favor tente mais tarde.");
            }
        }

        /// <summary>
        /// Opens the category picker; the chosen category comes back through NavigatedTo.
        /// </summary>
        public async System.Threading.Tasks.Task Category()
        {
            CanExecuteCommand = false;
            await NavigationService.TryNavigateAsync(nameof(ViewProdutoCategorias));
            CanExecuteCommand = true;
        }

        /// <summary>
        /// Allows at most 5 images: with 4 present, one more may be picked. An empty path, such as
        /// a cancelled pick, adds nothing.
        /// </summary>
        private async System.Threading.Tasks.Task ShowSelecionarImagem()
        {
            CanExecuteCommand = false;
            if (MainObject.Imagens.Count < 5)
            {
                var pathImagem = await SharedFunction.GetImage(this);

                if (!pathImagem.IsNullOrEmpty())
                {
                    await AddImage(pathImagem);
                }
            }
            else
            {
                await AlertService.DisplayAlertAsync("Você atingiu o limite de 5 imagens por produto!");
            }
            CanExecuteCommand = true;
        }

        /// <summary>
        /// Runs behind a loading indicator and only for an existing file. For a new product the
        /// local model is added as is. Otherwise it is uploaded first and added only if the upload
        /// returns a result. The Count + 1 order is overwritten by the renumbering that Add
        /// triggers.
        /// </summary>
        public async System.Threading.Tasks.Task AddImage(string pathImagem)
        {
            await NavigationService.DoTaskWithLoadingAsync(async () =>
            {
                if (!string.IsNullOrEmpty(pathImagem) && System.IO.File.Exists(pathImagem))
                {
                    var modeloInicial = new ProdutoImagemWeb()
                    {
                        ImagemUrl = pathImagem,
                        IdProduto = MainObject.IdProduto,
                        IdGrade = MainObject.Grades?.First().IdGrade,
                        IdProdutoImagem = 0,
                        Ordem = MainObject.Imagens.Count + 1
                    };

                    var modelReal = NovoProduto ? modeloInicial : await SaveImagesOnServer(modeloInicial);
                    if (modelReal != null) MainObject.Imagens.Add(modelReal);
                }
            });
        }

        /// <summary>
        /// Opens the image-deletion page with the product and the image's Ordem as its index. This
        /// works because ResolveImagesOrder keeps Ordem equal to list position.
        /// </summary>
        public async System.Threading.Tasks.Task OpenPopUpExclusao(ProdutoImagemWeb produtoImagem)
        {
            CanExecuteCommand = false;
            await NavigationService.TryNavigateAsync(nameof(ViewProdutoImagemExcluir),
                new (string, object)[] { ("produto", MainObject),
                    ("indexImagem", produtoImagem.Ordem) });
            CanExecuteCommand = true;
        }

        /// <summary>
        /// Posts the image, and only after the server returns an image does it delete the local
        /// file. After a failure the file stays available for another attempt.
        /// </summary>
        private async System.Threading.Tasks.Task<ProdutoImagemWeb> SaveMultiFotosAPI(ProdutoImagem produtoImagem)
        {
            var result = await Post<SyraBex.Core.Domain.ServiceResponseResult<ProdutoImagemWeb>>(
                SharedFunction.GetUrlApi(UrlApiBase.Produto, 3),
                "MultiFoto/insere/multifotov3",
                produtoImagem, null, true, 4, 60);

            var _ret = result.Result;

            if (_ret != null)
            {
                if (produtoImagem.ImagemUrl != null && System.IO.File.Exists(produtoImagem.ImagemUrl))
                {
                    System.IO.File.Delete(produtoImagem.ImagemUrl);
                }
            }
            return _ret;
        }

        /// <summary>
        /// Works on a ProdutoImagem copy, so the displayed image gains no base64 payload. Returns
        /// null without a request when the product has no id yet or the image already has one. The
        /// file's bytes are sent as base64 with the extension without its dot, so "a.jpg" gives
        /// "jpg". On failure the user sees the file path. The return value is the server's image,
        /// or null.
        /// </summary>
        private async System.Threading.Tasks.Task<ProdutoImagemWeb> SaveImagesOnServer(ProdutoImagemWeb imagem)
        {
            var newImage = imagem.Clone<ProdutoImagem>();
            if (MainObject.IdProduto == 0) return null;
            if (newImage.IdProdutoImagem != 0) return null;
            newImage.ImagemBase64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(newImage.ImagemUrl));
            newImage.ImagemExt = System.IO.Path.GetExtension(newImage.ImagemUrl).Replace(".", "");

            var _ret = await SaveMultiFotosAPI(newImage);

            if (_ret == null)
            {
                var message = $"Não foi possível cadastrar a imagem: {newImage.ImagemUrl}, por favor tente mais tarde.";
                await AlertService.DisplayAlertAsync(message);
            }
            if (_ret != null)
            {
                newImage.IdProdutoImagem = _ret.IdProdutoImagem;
                newImage.ImagemUrl = _ret.ImagemUrl;
                newImage.ImagemBase64 = null;
                newImage.ImagemExt = null;
            }
            return _ret;
        }
    }
}
