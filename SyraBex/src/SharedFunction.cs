/*
 * Static helpers shared by view models. Some resolve the partner id and the web and API base URLs
 * from the environment stored in preferences. Others run common UI flows (new product, new order,
 * adding catalog items, picking and cropping an image) through the navigation, alert, snackbar and
 * HTTP members of the BaseViewModel they receive. Every URL helper reads the same
 * "ApiEnvironmentKey" preference at call time, defaulting to Production, so changing that
 * preference redirects later calls. GetImage and CropImage use TaskCompletionSource to turn a
 * navigation event and cropper callbacks into tasks the caller can await.
 */
using ProdutoEntities.Entities;
using ProdutoEntities.ViewModelApp;
using Prism.Navigation;
using System.Collections.Generic;
using System;
using Xamarin.Forms;
using Xamarin.Essentials;
using ClienteEntities.Entities;
using SyraBex.ViewModels;
using System.Threading.Tasks;
using SyraBex.XFControls;
using SyraBex.Core.Domain;
using SyraBex.Services;
using SyraBex.Services.LoggingService;
using SyraBex.ApiAccess;
using Prism;
using Prism.Ioc;

namespace SyraBex
{
    public static class SharedFunction
    {
        /// <summary>
        /// Resolved from the Prism container on every access and never cached, so it can only be
        /// used once the Prism application and its container exist.
        /// </summary>
        public static ILoggingService LoggingService
        {
            get => PrismApplicationBase.Current.Container.Resolve<ILoggingService>();
        }

        public static int GetIdParceiro()
        {
			try
			{
                // The environment is stored as an int, and a missing key falls back to Production.
                var environment = (ApiEnvironment)Xamarin.Essentials.Preferences.Get("ApiEnvironmentKey", (int)ApiEnvironment.Production);

                return ParceiroServiceAbstraction.GetIdParceiro(environment);
            }
            catch (System.Exception ex)
            {
                // Callers receive a plain Exception that carries only the original message, not
                // the original exception type.
                throw new Exception(ex.Message);
            }
        }

        public static string GetBaseUrlWebApp()
        {
            try
            {
                var environment = (ApiEnvironment)Xamarin.Essentials.Preferences.Get("ApiEnvironmentKey", (int)ApiEnvironment.Production);

                return ParceiroServiceAbstraction.GetBaseWebUrl(environment);
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds the API base URL from three parts: the host name mapped from the enum, an
        /// environment suffix and a version segment.
        /// </summary>
        public static string GetUrlApi(UrlApiBase urlApiBase, int version = 2)
        {
            try
            {
                var urlApiBaseSelected = "";

                // The version is inserted as given, so the default of 2 produces "/v2/".
                var suffixVersion = $"/v{version}/";

                switch (urlApiBase)
                {
                    case UrlApiBase.Pagamento:
                        urlApiBaseSelected = "pagamento";
                        break;
                    case UrlApiBase.Usuario:
                        urlApiBaseSelected = "usuario";
                        break;
                    case UrlApiBase.Cliente:
                        urlApiBaseSelected = "cliente";
                        break;
                    case UrlApiBase.Pedido:
                        urlApiBaseSelected = "pedido";
                        break;
                    case UrlApiBase.Venda:
                        urlApiBaseSelected = "venda";
                        break;
                    case UrlApiBase.Produto:
                        urlApiBaseSelected = "produto";
                        break;
                    case UrlApiBase.Configuracao:
                        urlApiBaseSelected = "configuracao";
                        break;
                    case UrlApiBase.Frete:
                        urlApiBaseSelected = "frete";
                        break;
                    // An unmapped enum value leaves the host name empty.
                    default:
                        urlApiBaseSelected = "";
                        break;
                }

                var environment = (ApiEnvironment)Xamarin.Essentials.Preferences.Get("ApiEnvironmentKey", (int)ApiEnvironment.Production);

                // Development and Homologation each add their own host suffix. Any other environment,
                // Production included, uses the bare name.
                if (environment == ApiEnvironment.Development)
                {
                    urlApiBaseSelected += "-dev";
                }
                if (environment == ApiEnvironment.Homologation)
                {
                    urlApiBaseSelected += "-hmg";
                }
                // This can only trigger for an unmapped API outside Development and Homologation,
                // because the suffixes above make the string non-empty.
                if (string.IsNullOrEmpty(urlApiBaseSelected))
                {
                    throw new Exception("Não foi encontrado o nome da api para buscar a URL.");
                }
                else
                {
                    return $"https://{urlApiBaseSelected}.commerce-api.example/api{suffixVersion}";
                }
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// When CampanhaVinculo.IdParceiro is 0, the server-side product count must be below 30
        /// before the registration form opens. Any other IdParceiro opens the form straight away.
        /// </summary>
        public static async Task NovoProduto(BaseViewModel model)
        {
            // This async lambda is typed as Action, so invoking it starts the navigation without
            // NovoProduto awaiting it, and the returned Task can complete before the page opens.
            Action _actionNovoProduto = async () =>
            {
                // A blank product is created with Proprietario set and an empty image collection,
                // then passed to the form under the "produto" key.
                var _produto = new ProdutoGrade
                {
                    Proprietario = true,
                    Imagens = new System.Collections.ObjectModel.ObservableCollection<ProdutoImagemWeb>()
                };

                await model.NavigationService.TryNavigateAsync("ViewProdutoCadastro",
                 ("produto", _produto));
            };

            if (model.CampanhaVinculo.IdParceiro == 0)
            {
                // Counts every non-deleted product, active or not, through version 4 of the
                // product API.
                var _resultResult = await model.Get<ServiceResponseResult<int>>(GetUrlApi(UrlApiBase.Produto, 4), $"Produto/quantidadeprodutos?ativos=Todos&excluidos=NaoExcluidos", useAuthentication: true);

                var _limiteItensNovoCadastro = 30;

                if (_resultResult != null)
                {
                    // A non-null response whose code is not Ok ends here with neither an alert nor
                    // navigation.
                    if (_resultResult.Code == ServiceResponseCode.Ok)
                    {
                        // Example: a count of 29 opens the form, while a count of 30 shows the
                        // limit alert.
                        if (_resultResult.Result < _limiteItensNovoCadastro)
                        {
                            _actionNovoProduto();
                        }
                        else
                        {
                            await model.AlertService.DisplayAlertAsync("Atenção", $"É possível cadastrar {_limiteItensNovoCadastro} produtos nessa versão do aplicativo e você atingiu esse limite.");
                        }
                    }
                }
                else
                {
                    await model.AlertService.DisplayAlertAsync("Atenção", $"Houve um problema ao tentar recuperar a quantidade de itens do seu cadastro.\r\n\r\nTente novamente em alguns instantes.");
                }
            }
            else
            {
                _actionNovoProduto();
            }
        }

        /// <summary>
        /// Opens the order editor once the payment method is confirmed as configured. Any
        /// user-facing message is collected in _result and shown only after the finally block
        /// clears the popup stack.
        /// </summary>
        public static async Task NovoPedido(BaseViewModel model, ProdutoGradeLista produto = null, Cliente cliente = null, bool startFromMainMenu = false)
		{
            var _result = string.Empty;

			try
			{
				// The loading view is shown first, and every path then ends with the popup-stack
				// clear in finally.
				await model.NavigationService.NavigateAsync("ViewLoading");

				// Sets IsPagamentoConfigurado, which is read on the next line.
				await model.CheckPagamentoConfigurado();

                if (model.IsPagamentoConfigurado)
                {
                    if (produto != null || cliente != null)
                    {
                        // A server-side order is created only when a product or client is
                        // available to prefill it; otherwise the editor opens with no parameters.
                        var pedidoCompleto = await model.Post<PedidoEntities.PedidoCompleto>(GetUrlApi(UrlApiBase.Pedido, 2), $"Pedido/CadastrarPedido");

                        var _parameters = new NavigationParameters();
                        _parameters.Add("pedido", pedidoCompleto);
                        _parameters.Add("produto", produto);
                        _parameters.Add("cliente", cliente);

                        await model.NavigationService.TryClearPopupStackAsync();

                        // The two-segment path pushes the order list beneath the editor, so going
                        // back from the editor lands on the list.
                        if (startFromMainMenu)
                            await model.NavigationService.TryNavigateAsync("ViewPedidoListaV2/ViewPedidoEditar", _parameters);
                        else
                            await model.NavigationService.TryNavigateAsync("ViewPedidoEditar", _parameters);
                    }
                    else
                    {
                        await model.NavigationService.TryNavigateAsync("ViewPedidoEditar");
                    }
                }
                else
                {
					// Offline, no message is set, so no alert appears when payment is not
					// configured.
					if(Connectivity.NetworkAccess == NetworkAccess.Internet)
                    {
                        _result = "Você  precisa autorizar o Meio de Pagamento.\r\n\r\nAcesse \"Configurações\" > \"Meios de Pagamento\", selecione o meio de pagamento e siga as instruções na tela.";
                    }
                }
            }
			catch (Exception ex)
			{
                // Exceptions are logged and replaced by a generic message rather than rethrown, so
                // callers never see them.
                LoggingService.LogException(ex);

                _result = "Houve um problema ao criar o pedido. Por favor, verifique se o Meio de Pagamento está configurado corretamente e tente novamente.";
			}
			finally
			{
                await model.NavigationService.TryClearPopupStackAsync();

                if (!string.IsNullOrEmpty(_result))
                    await model.AlertService.DisplayAlertAsync(_result);
			}
        }

        /// <summary>
        /// Posts one CatalogoItem per product, one after another, inside the loading wrapper, then
        /// returns to the previous page.
        /// </summary>
        public static async Task AdicionaItensCatalogo(BaseViewModel model, int idCatalogo, IEnumerable<ProdutoGradeLista> listaProdutos)
        {
            // The flag stays true for an empty list, so empty input still ends with
            // GoBackResultAsync.
            var _itemsOk = true;

            await model.NavigationService.DoTaskWithLoadingAsync(async () =>
            {
                try
                {
                    foreach (var item in listaProdutos)
                    {
                        // A product without a grade is sent with IdGrade 0.
                        var _catalogoItem = new CatalogoItem
                        {
                            IdCatalogo = idCatalogo,
                            IdProduto = item.IdProduto,
                            IdGrade = item.IdGrade ?? 0
                        };

                        var _serviceResultResult = await model.Post<ServiceResponseResult<int>>(GetUrlApi(UrlApiBase.Produto, 1), $"catalogo/item/cadastrar", _catalogoItem);

                        // A null response marks the batch as failed with no notice and moves on to
                        // the next product.
                        if (_serviceResultResult == null)
                        {
                            _itemsOk = false;
                            continue;
                        }

                        // A non-Ok code also marks failure, and the server message is shown in a
                        // short snackbar.
                        if (_serviceResultResult.Code != ServiceResponseCode.Ok)
                        {
                            _itemsOk = false;

                            model.SnackBarService.Notify(_serviceResultResult.Message, SnackBarDuration.Short);
                        }
                    }
                }
                finally
                {
                    // This back navigation runs even if a post throws. The later
                    // GoBackResultAsync, which passes the model back, runs only when every item
                    // succeeded.
                    await model.NavigationService.TryNavigateBackAsync();

                    if (_itemsOk)
                    {
                        await model.NavigationService.GoBackResultAsync(model);
                    }
                }
            });
        }

        /// <summary>
        /// Subscribes to the model's NavigationOccurred, opens the image picker and awaits a task
        /// that completes when navigation returns from the picker. Yields the cropped file path, or
        /// "" when nothing was picked or cropping failed.
        /// </summary>
        public static async Task<string> GetImage(BaseViewModel model)
        {
            var _tcs = new TaskCompletionSource<string>();

            // Declared before assignment so the lambda can refer to itself when unsubscribing.
            EventHandler<Helpers.NavigationEventArgs> _action = null;

            _action = new EventHandler<Helpers.NavigationEventArgs>(async (object sender, Helpers.NavigationEventArgs e) =>
            {
                // Only a back navigation to this model from ViewModelImagemSelecionar counts.
                // Other events are ignored and leave the handler subscribed, so the task stays
                // pending until that navigation happens.
                if (e.NavigationType == Helpers.NavigationType.To
               && e.NavigationMode == NavigationMode.Back
               && e.PreviousModelName == "ViewModelImagemSelecionar")
                {
                    var pathImage = e.NavigationParameters.GetValue<String>("pathImage");

                    // Unsubscribing before awaiting the crop keeps a later matching navigation
                    // from completing the same TaskCompletionSource a second time.
                    model.NavigationOccurred -= _action;

                    if (!string.IsNullOrEmpty(pathImage))
                        _tcs.SetResult(await CropImage(model, pathImage));
                    else
                        _tcs.SetResult("");
                }
            });

            model.NavigationOccurred += _action;

            await model.NavigationService.TryNavigateAsync("ViewImagemSelecionar");

            return await _tcs.Task;
        }

        /// <summary>
        /// Shows a square cropper with a 1:1 aspect ratio on the image at pathImage. The task
        /// completes with the cropped file on success or with "" on failure.
        /// </summary>
        static Task<string> CropImage(BaseViewModel model, string pathImage)
        {
            var _tcs = new TaskCompletionSource<string>();

            // The cropper wrapper is fetched as the global DependencyService instance.
            var _cropper = DependencyService.Get<IZapImageCropperWrapper>(DependencyFetchTarget.GlobalInstance);
            var _imageCropper = new ZapImageCropper
            {
                PageTitle = "Recorte a Imagem",
                CancelButtonTitle = "Cancelar",
                AspectRatioX = 1,
                AspectRatioY = 1,
                CropShape = ZapImageCropper.CropShapeType.Square,
                Success = new Action<string>((imageFile) => { _tcs.SetResult(imageFile); }),
                Faiure = new Action(() => { _tcs.SetResult(""); })
            };

            // Returns at once; the task completes only when the cropper calls Success or Faiure.
            _cropper.ShowFromFile(_imageCropper, pathImage);

            return _tcs.Task;
        }
    }
}
