/*
 * Drives the order editing screen: it creates the order on the server only when the first product
 * or customer is added, keeps a screen-side list of lines in step with the order's own product
 * list, and recomputes and saves totals after each change. Products, customers, discounts and
 * manual freight values come back from other pages through NavigatedTo, keyed on the name of the
 * previous view model. Adding or removing an item in Produtos runs M_Produtos_CollectionChanged.
 * That handler wires the item's delete command and value handler, renumbers Ordem and calls
 * AjustaTotais, which in turn calls SavePedido. Freight options are loaded by LoadData, and the
 * selected one, Frete, is posted with each successful save.
 */
using Microsoft.AppCenter.Analytics;
using CalbeMex.Entities.Fretes;
using PedidoEntities;
using Prism.Common;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Prism.Services.Dialogs.Popups;
using Prism.Events;
using ProdutoEntities.Entities;
using ProdutoEntities.ViewModelApp;
using static SyraBex.SharedFunction;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains.Security;
using SyraBex.EventAggregatorEvents;
using SyraBex.Models;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// Relies on inherited members for navigation, alerts, HTTP helpers (Get, Post, Put, Delete,
    /// ResolveResult), Usuario, IsBusy and CreateCommandAsync.
    /// </summary>
    public class ViewModelPedidoEditar : BaseViewModel
    {
        #region Commands
        public ICommand OpenWhatsAppCommand { get; }
        public ICommand ConcluirPedidoCommand { get; }
        public ICommand SavePedidoCommand { get; }
        public ICommand ExcluirClienteCommand { get; }
        public ICommand ProcurarClienteCommand { get; }
        public ICommand EditarFreteCommand { get; }
        public ICommand NovoItemPedidoCommand { get; }
        public ICommand ShowSelecionarFreteCommand { get; }
        public ICommand RetirarLojaCommand { get; }
        public ICommand EntregarCommand { get; }
        public ICommand AplicarDescontoCommand { get; }
        public ICommand ExcluirRascunhoPedidoCommand { get; }
        #endregion
        #region Propriedade
        #region Title
        /// <summary>
        /// Stays at this value until an order exists. Initialize, SetCliente and
        /// AdicionaProdutoLista then set it to "Pedido #" followed by the order id.
        /// </summary>
        string _title = "Novo Pedido";
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value))
                {
                    return;
                }

                _title = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region m_ErrorActionItemPedido
        /// <summary>
        /// Shared failure callback for posting an order line. It is used both when a line is
        /// created and when a line's value changes, and it is set once in the constructor.
        /// </summary>
        private Action<ServiceResult<ServiceResponseResult<int?>>> _m_ErrorActionItemPedido;
        private Action<ServiceResult<ServiceResponseResult<int?>>> m_ErrorActionItemPedido
        {
            get => _m_ErrorActionItemPedido;
            set
            {
                if (Equals(_m_ErrorActionItemPedido, value))
                {
                    return;
                }
                _m_ErrorActionItemPedido = value;
                OnPropertyChanged();
            }
        }
        #endregion
        #region MainObject
        /// <summary>
        /// The order being edited. It is null until Initialize receives one or the first product or
        /// customer creates it, and the methods that read it without a null check need it to be
        /// set.
        /// </summary>
        private PedidoCompleto _mainObject;
        public PedidoCompleto MainObject
        {
            get => _mainObject;
            set
            {
                if (Equals(_mainObject, value))
                {
                    return;
                }

                _mainObject = value;
                // HasCustomer is derived from this object, so its change is raised together with
                // MainObject's own.
                OnPropertyChanged(nameof(HasCustomer));
                OnPropertyChanged(nameof(MainObject));
            }
        }
        #endregion
        #region HasCustomer
        /// <summary>
        /// True when the order has a Cliente with a non-zero IdCliente, or has any Cliente at all
        /// while it is still a draft (NaoConcluido), so a draft customer with id 0 still counts.
        /// SavePedido uses this to choose between the linked customer's data and the plain typed
        /// name.
        /// </summary>
        public bool HasCustomer
        {
            get
            {
                if (MainObject == null)
                {
                    return false;
                }
                if (MainObject.Cliente == null)
                {
                    return false;
                }
                if (MainObject.Cliente.IdCliente == 0 && MainObject.IdStatusPedido == StatusPedido.NaoConcluido)
                {
                    return true;
                }
                return MainObject.Cliente.IdCliente != 0;
            }
        }
        #endregion

        #region FreteOrigem
        /// <summary>
        /// Fetched once in Initialize from the freight-type endpoint for the current user, falling
        /// back to the default value when the response is empty. EditarFrete only opens the manual
        /// freight page when this is GeradoManualmente.
        /// </summary>
        FreteOrigem _freteOrigem;
        public FreteOrigem FreteOrigem
        {
            get => _freteOrigem;
            set
            {
                if (_freteOrigem == value)
                {
                    return;
                }

                _freteOrigem = value;
                OnPropertyChanged();
            }
        }
        #endregion
        #region TipoDescontoSelecionado
        /// <summary>
        /// Filled when returning from the discount page and passed back to it on the next
        /// AplicarDeconto, so the page reopens with the last chosen discount type.
        /// </summary>
        string _tipoDescontoSelecionado;
        public string TipoDescontoSelecionado
        {
            get => _tipoDescontoSelecionado;
            set
            {
                if (string.Equals(_tipoDescontoSelecionado, value))
                {
                    return;
                }

                _tipoDescontoSelecionado = value;
                OnPropertyChanged();
            }
        }
        #endregion
        #region ValorEntradaDesconto
        /// <summary>
        /// Holds the raw value the discount page returns alongside the computed discount amount.
        /// </summary>
        string _valorEntradaDesconto;
        public string ValorEntradaDesconto
        {
            get => _valorEntradaDesconto;
            set
            {
                if (string.Equals(_valorEntradaDesconto, value))
                {
                    return;
                }

                _valorEntradaDesconto = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region PopupDialogService
        public PopupDialogService PopupDialogService { get; }
        #endregion
        #region Produto
        /// <summary>
        /// Screen-side list of the order lines as PedidoDetalheEx. Every line added to or removed
        /// from it is also added to or removed from MainObject.Produtos, and each add or remove
        /// runs M_Produtos_CollectionChanged.
        /// </summary>
        public ObservableCollection<PedidoDetalheEx> Produtos { get; } = new ObservableCollection<PedidoDetalheEx>();
        #endregion

        #endregion
        /// <summary>
        /// Builds every command up front. ConcluirPedidoCommand uses ValidateButtonState as its
        /// can-execute check, and ShowSelecionarFreteCommand is a plain DelegateCommand that Prism
        /// re-evaluates whenever CanRunCommand changes.
        /// </summary>
        public ViewModelPedidoEditar(PopupDialogService popupDialogService, INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // Marshalled to the main thread so that the snackbar is shown from the UI thread,
            // whatever thread reports the failed request.
            m_ErrorActionItemPedido = async (ServiceResult<ServiceResponseResult<int?>> result) =>
            {
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    SnackBarService.Notify("Não foi possível gravar o item do pedido neste momento! Tente novamente em alguns instantes.", SnackBarDuration.Middle);
                });
            };

            NovoItemPedidoCommand = CreateCommandAsync(NovoItemPedido);
            // Both delivery buttons go through DefineTipoEntrega, which looks up the freight
            // option of the given type in Fretes.
            EntregarCommand = CreateCommandAsync(async () =>
              {
                  await DefineTipoEntrega(EFreteTipo.Entrega);
              });
            RetirarLojaCommand = CreateCommandAsync(async () =>
             {
                 await DefineTipoEntrega(EFreteTipo.Retirada);
             });
            EditarFreteCommand = CreateCommandAsync(EditarFrete);
            ProcurarClienteCommand = CreateCommandAsync(ProcurarCliente);
            ExcluirClienteCommand = CreateCommandAsync(ExcluirCliente);
            SavePedidoCommand = CreateCommandAsync(SavePedido);
            ConcluirPedidoCommand = CreateCommandAsync(ConcluirPedido, ValidateButtonState);
            ExcluirRascunhoPedidoCommand = CreateCommandAsync(ExcluirRascunhoPedido);
            OpenWhatsAppCommand = CreateCommandAsync(OpenWhatsAppChat);
            AplicarDescontoCommand = CreateCommandAsync(async () =>
            {
                await AplicarDeconto();
            });
            ShowSelecionarFreteCommand = new DelegateCommand(ShowSelecionarFrete).ObservesProperty(() => CanRunCommand);
            PopupDialogService = popupDialogService;
        }
        #region Frete
        #region frete selecionado
        /// <summary>
        /// The freight option currently chosen. ValidaConcluir refuses to conclude an order without
        /// one, and SavePedido posts it as the order's freight after each successful save.
        /// </summary>
        private FreteSelecionavel _frete;
        public FreteSelecionavel Frete
        {
            get => _frete;
            set
            {
                if (Equals(_frete, value))
                {
                    return;
                }
                _frete = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Opens the freight picker and, when an option comes back, copies its id, value and name
        /// into the order. AjustaTotais then recomputes Total and saves. A null result leaves the
        /// order unchanged but still sets Frete to null.
        /// </summary>
        private async void ShowSelecionarFrete()
        {
            Frete = await ShowSelecionarFreteDialog();
            if (Frete != null)
            {
                MainObject.IdFrete = (TipoFrete)Frete.Id;
                MainObject.ValorEntrega = Frete.Valor;
                MainObject.NomeFrete = Frete.Nome;
                await AjustaTotais();
            }
        }

        /// <summary>
        /// Maps each freight kind to the order's own enum of the same name. Any other value becomes
        /// NaoDefinido.
        /// </summary>
        private TipoFrete DeEFreteTipoParaTipoFrete(EFreteTipo de)
            => de switch
            {
                EFreteTipo.Entrega => TipoFrete.Entrega,
                EFreteTipo.TakeMe => TipoFrete.TakeMe,
                EFreteTipo.Combinado => TipoFrete.Combinado,
                EFreteTipo.ColetaAgendada => TipoFrete.ColetaAgendada,
                EFreteTipo.Retirada => TipoFrete.Retirada,
                _ => TipoFrete.NaoDefinido
            };
        /// <summary>
        /// Turns the callback-based popup into an awaitable call. The dialog's callback completes
        /// the TaskCompletionSource with its "selected" parameter. If reading that parameter
        /// throws, the exception is logged.
        /// </summary>
        async Task<FreteSelecionavel> ShowSelecionarFreteDialog()
        {
            var _tcs = new TaskCompletionSource<FreteSelecionavel>();
            DialogParameters parameters = new DialogParameters
            {
                { "fretes", Fretes }
            };
            PopupDialogService.ShowDialog("ViewDialogSelecionarFrete", parameters, result =>
             {
                 try
                 {
                     _tcs.TrySetResult(result.Parameters.GetValue<FreteSelecionavel>("selected"));
                 }
                 catch (Exception e)
                 {
                     LoggingService.LogException(e);
                 }
             });
            return await _tcs.Task;
        }
        #endregion
        #endregion
        public async override void Initialize(INavigationParameters parameters)
        {
            try
            {
                // Without a "pedido" parameter the screen starts as a new order that does not
                // exist on the server yet. MainObject stays null, and only the empty-list state is
                // shown.
                if (parameters.ContainsKey("pedido"))
                {
                    MainObject = parameters.GetValue<PedidoCompleto>("pedido");
                }
                // The handler is attached before the existing lines are copied in. That way each
                // copied line gets its delete command and value handler, and each copy also
                // renumbers the lines and runs AjustaTotais, which saves.
                Produtos.CollectionChanged += M_Produtos_CollectionChanged;
                SetClienteEvent();
                if (MainObject != null)
                {
                    Title = $"Pedido #{MainObject.IdPedido}";
                    // Mirrors the order's name into the editable field. The setter writes it back
                    // to NomeCliente only when HasCustomer is false.
                    CustomerName = MainObject.NomeCliente;
                    if (MainObject?.Produtos == null)
                    {
                        MainObject.Produtos = new ObservableCollection<PedidoDetalheGrade>();
                    }
                    foreach (var item in MainObject.Produtos)
                    {
                        Produtos.Add(item.Clone<PedidoDetalheEx>());
                    }
                    // A product or customer passed along with the order is applied after the
                    // existing lines are loaded. It goes through the same methods used when these
                    // come back from the search pages.
                    if (parameters.ContainsKey("produto"))
                    {
                        var _produto = parameters.GetValue<ProdutoGradeLista>("produto");
                        if (_produto != null)
                        {
                            await AdicionaProdutoLista(_produto);
                        }
                    }
                    if (parameters.ContainsKey("cliente"))
                    {
                        var _cliente = parameters.GetValue<ClienteEntities.Entities.Cliente>("cliente");
                        if (_cliente != null)
                        {
                            await SetCliente(_cliente);
                        }
                    }
                    // Asks the product API which freight origin applies to the current user.
                    // FreteOrigem falls back to the enum default when the call returns nothing.
                    var result = await this.Post<ServiceResponseResult<OrigemFrete>>(GetUrlApi(UrlApiBase.Produto, 1), $"frete/consultar/tipofrete?IdUsuario={Usuario?.IdUsuario}");
                    FreteOrigem = result?.Result?.Tipo ?? default;
                    await LoadData();
                }
                ShowEmptyList();
            }
            catch (Exception)
            {
                // Any failure while loading, including failures in the awaited add-product and
                // set-customer steps, clears open popups and shows a single support message.
                await NavigationService.TryClearPopupStackAsync();
                await AlertService.DisplayAlertAsync("Atenção", "Ocorreu uma falha ao carregar o Pedido, entre em contato com o suporte.");
            }
        }
        /// <summary>
        /// Reloads the active freight options and preselects the one matching MainObject.IdFrete,
        /// so MainObject must be set. Errors other than the handled timeout are swallowed, and
        /// IsBusy is always reset in finally.
        /// </summary>
        async Task LoadData()
        {
            IsBusy = true;
            try
            {
                // Only a timeout offers a retry, and answering yes runs LoadData again from the
                // start. Other failures leave Fretes as it was.
                Action<ServiceResult<ServiceResponseResult<ObservableCollection<CalbeMex.Entities.Fretes.Frete>>>> ErrorAction = async (result) =>
                {
                    if (result.StatusCode == System.Net.HttpStatusCode.RequestTimeout)
                    {
                        var refresh = await AlertService.DisplayQuestionAsync($"Não foi possível recuperar a lista de frete.\r\n\r\nGostaria de tentar novamente?");
                        if (refresh)
                        {
                            await LoadData();
                        }
                    }
                };
                var response = await this.Get<ServiceResponseResult<ObservableCollection<CalbeMex.Entities.Fretes.Frete>>>(GetUrlApi(UrlApiBase.Frete, 1), $"frete", ErrorAction);
                var items = await this.ResolveResult(response);
                if (items != null)
                {
                    // Options are ordered by Tipo descending, and inactive ones are dropped. Each
                    // takes the value and delivery time of its first price entry, or 0 when it has
                    // none. For example, with IdFrete 3 the option with Id 3 is marked Selected.
                    // If that option is an Entrega, its value is replaced by the order's
                    // ValorEntrega, so a manually entered freight value wins over the table price.
                    Fretes = new ObservableCollection<FreteSelecionavel>(items.OrderByDescending(f => (f.Tipo)).Where(f => f.Ativo).Select(f =>
                    {
                        var frete = f.Clone<FreteSelecionavel>();
                        frete.Valor = f.Valores.FirstOrDefault()?.Valor ?? 0;
                        frete.Prazo = f.Valores.FirstOrDefault()?.Prazo ?? 0;
                        frete.Selected = f.Id == (int)MainObject.IdFrete;
                        if (f.Tipo == EFreteTipo.Entrega && frete.Selected)
                        {
                            frete.Valor = MainObject.ValorEntrega;
                        }
                        return frete;
                    }));
                    // Frete becomes null when no option matches the order's IdFrete.
                    Frete = Fretes.FirstOrDefault(f => f.Selected);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
        #region Fretes
        private ObservableCollection<FreteSelecionavel> _fretes;
        public ObservableCollection<FreteSelecionavel> Fretes
        {
            get => _fretes;
            set
            {
                if (Equals(Fretes, value))
                {
                    return;
                }
                _fretes = value;
                OnPropertyChanged();
            }
        }
        #endregion
        /// <summary>
        /// Only back navigation is handled, and the previous view model's name decides which result
        /// to read. The discount check is a separate if, so the freight, product, registration and
        /// customer checks still run after it, though none of them match that name.
        /// </summary>
        public async override void NavigatedTo(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.Back)
            {
                if (parameters.GetPreviousModelName() == "ViewModelPedidoAplicarDesconto")
                {
                    // The discount page returns the computed amount plus the discount type and raw
                    // input, which are kept for reopening it. Totals are then recomputed and
                    // saved.
                    MainObject.DescontoTotalPedido = parameters.GetValue<decimal>("desconto");
                    TipoDescontoSelecionado = parameters.GetValue<string>("tipoDesconto");
                    ValorEntradaDesconto = parameters.GetValue<string>("valorEntradaDesconto");
                    await AjustaTotais();
                }
                if (parameters.GetPreviousModelName() == "ViewModelPedidoEditarFrete")
                {
                    // Manual freight value from the freight editing page. It replaces ValorEntrega
                    // and enters Total through AjustaTotais.
                    MainObject.ValorEntrega = parameters.GetValue<decimal>("valorFrete");
                    await AjustaTotais();
                }
                else if (parameters.GetPreviousModelName() == "ViewModelProdutoLista")
                {
                    var _produto = parameters.GetValue<ProdutoGradeLista>("produtoSelecionado");
                    if (_produto != null)
                    {
                        await AdicionaProdutoLista(_produto);
                    }
                }
                else if (parameters.GetPreviousModelName() == "ViewModelProdutoCadastro")
                {
                    // A newly registered product arrives as a ProdutoGrade. It is reshaped into
                    // the ProdutoGradeLista that AdicionaProdutoLista takes, using its first grade
                    // id and first image URL.
                    var _produto = parameters.GetValue<ProdutoGrade>("produto");
                    if (_produto != null)
                    {
                        var produtoGradeLista = new ProdutoGradeLista
                        {
                            IdProduto = _produto.IdProduto,
                            IdGrade = _produto.Grades?.FirstOrDefault()?.IdGrade,
                            Nome = _produto.Nome,
                            Preco = _produto.Preco,
                            Estoque = _produto.Estoque,
                            _OrigemCadastro = _produto.OrigemCadastro,
                            Imagem = _produto.Imagens[0].ImagemUrl
                        };
                        await AdicionaProdutoLista(produtoGradeLista);
                    }
                }
                else if (parameters.GetPreviousModelName() == "ViewModelClienteListaSearch")
                {
                    // The chosen customer comes back under "selectedCustomer" and is linked
                    // through SetCliente, which also saves.
                    var cliente = parameters.GetValue<ClienteEntities.Entities.Cliente>("selectedCustomer");
                    if (cliente != null)
                    {
                        await SetCliente(cliente);
                    }
                }
            }
        }
        /// <summary>
        /// Can-execute check for ConcluirPedidoCommand. Only Novo and NaoConcluido orders can be
        /// concluded; Aberto and any status not listed return false.
        /// </summary>
        public bool ValidateButtonState()
        {
            #region montagem do status
            switch (MainObject.IdStatusPedido)
            {
                default:
                case StatusPedido.Aberto:
                    return false;

                case StatusPedido.NaoConcluido:
                case StatusPedido.Novo:
                    return true;
            }
            #endregion
        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure with its alert: customer name,
        /// at least one product, a selected freight option, and a Total above zero. A draft with
        /// delivery freight at value 0 then asks the user to confirm free shipping, and the answer
        /// becomes the result.
        /// </summary>
        async Task<bool> ValidaConcluir()
        {
            if (MainObject.NomeCliente.IsNullOrEmpty())
            {
                await AlertService.DisplayAlertAsync("Informe um nome ou selecione um cliente.");
                return false;
            }
            if (!MainObject.Produtos.Any())
            {
                await AlertService.DisplayAlertAsync("Adicione um produto no pedido.");
                return false;
            }
            if (Frete == null)
            {
                await AlertService.DisplayAlertAsync("Não é possível concluir o pedido sem uma forma de entrega selecionada!");
                return false;
            }
            if (MainObject.Total <= 0)
            {
                await AlertService.DisplayAlertAsync("Não é possível concluir o pedido com o valor do mesmo igual ou menor que zero!");
                return false;
            }
            if (MainObject.IdStatusPedido == StatusPedido.NaoConcluido)
            {
                if (MainObject.IdFrete == TipoFrete.Entrega)
                {
                    if (MainObject.ValorEntrega == 0)
                    {
                        return await AlertService.DisplayQuestionAsync("Confirma o pedido com frete grátis?");
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Declares the access levels ManterPedidoProprio and ManterPedidoLoja for this view model.
        /// </summary>
        public override NivelAcessoUsuario[] GetPermissoesModel()
     => new NivelAcessoUsuario[] { NivelAcessoUsuario.ManterPedidoProprio, NivelAcessoUsuario.ManterPedidoLoja };
        /// <summary>
        /// The order is created only with its first product or customer. Until then the buttons
        /// that need it give ValidaConcluir's answer for an order without products.
        /// </summary>
        async Task<bool> SemPedido()
        {
            if (MainObject != null)
            {
                return false;
            }
            await AlertService.DisplayAlertAsync("Adicione um produto no pedido.");
            return true;
        }
        async Task ConcluirPedido()
        {
            if (await SemPedido())
            {
                return;
            }
            // A name typed before the order existed may not be on it yet, so CustomerName fills
            // NomeCliente when it is null.
            if (MainObject.NomeCliente == null)
            {
                MainObject.NomeCliente = CustomerName;
            }
            if (await ValidaConcluir())
            {
                await NavigationService.DoTaskWithLoadingAsync(async () =>
                {
                    // Totals are recomputed and saved before the status change, so the server
                    // holds the final values when the order is set to Aberto.
                    await AjustaTotais();

                    if (await this.Put(GetUrlApi(UrlApiBase.Pedido, 2), $"Pedido/AlteraStatus?IdPedido={MainObject.IdPedido}&IdStatusPedido={(int)StatusPedido.Aberto}&observacao=Status alterado pelo App"))
                    {
                        // On success the order list is told to reload this order, two pages are
                        // popped, and the confirmation page opens with the order.
                        RefreshItemOnList();

                        await NavigationService.TryNavigateBackAsync();
                        await NavigationService.TryNavigateBackAsync();
                        await NavigationService.TryNavigateAsync("ViewPedidoConcluido", ("pedido", MainObject));
                    }
                }, null, false);
            }
        }
        async Task OpenWhatsAppChat()
        {
            // Uses the linked customer's phone, so Cliente must be set.
            await base.OpenWhatsAppChat(MainObject.Cliente.TelefoneCliente, "");
        }
        /// <summary>
        /// Subscribes to the current Cliente so that a change of its IdCliente refreshes
        /// HasCustomer. It is called after each new Cliente is assigned.
        /// </summary>
        void SetClienteEvent()
        {
            if (MainObject?.Cliente != null)
            {
                MainObject.Cliente.PropertyChanged += MainObject_PropertyChanged;
            }
        }
        /// <summary>
        /// Unlinks the customer and clears the name. With Cliente null, HasCustomer is false, so
        /// SavePedido sends no customer id and an empty name.
        /// </summary>
        async Task ExcluirCliente()
        {
            MainObject.Cliente = null;
            MainObject.NomeCliente = "";
            OnPropertyChanged(nameof(HasCustomer));
            await SavePedido();
        }
        async Task ProcurarCliente()
        {
            // Passes the current name as customerName. The customer picked there returns through
            // NavigatedTo as "selectedCustomer".
            await NavigationService.TryNavigateAsync("ViewClienteListaSearch", ("customerName", MainObject?.NomeCliente));
        }
        /// <summary>
        /// Links a customer, first creating the order on the server when it has no id yet (IdPedido
        /// 0). The customer is converted to ClientePedidoCompleto, and its Nome and Telefone are
        /// copied into the fields the order uses. The order is then saved and the freight options
        /// reloaded.
        /// </summary>
        public async Task SetCliente(ClienteEntities.Entities.Cliente cliente)
        {
            try
            {
                if (cliente != null)
                {
                    if (MainObject == null)
                    {
                        MainObject = new PedidoCompleto();
                    }
                    if (MainObject?.IdPedido == 0)
                    {
                        // The created order replaces MainObject. A null response stops here with
                        // an alert, so the customer is not linked.
                        var pedido = await this.Post<PedidoCompleto>(GetUrlApi(UrlApiBase.Pedido, 2), "Pedido/CadastrarPedido", errorAction: (result) => SnackBarService.Notify("Ocorreu uma falha ao criar o pedido, entre em contato com o suporte.", SnackBarDuration.Middle));
                        if (pedido != null)
                        {
                            MainObject = pedido;
                            Title = $"Pedido #{MainObject.IdPedido}";
                        }
                        else
                        {
                            await AlertService.DisplayAlertAsync("Atenção", "Ocorreu uma falha ao criar o pedido, entre em contato com o suporte.");
                            return;
                        }
                    }
                    MainObject.Cliente = cliente.Clone<ClientePedidoCompleto>();
                    MainObject.Cliente.NomeCliente = cliente.Nome;
                    MainObject.Cliente.TelefoneCliente = cliente.Telefone;
                    MainObject.NomeCliente = cliente.Nome;
                    SetClienteEvent();
                    OnPropertyChanged(nameof(HasCustomer));
                    await SavePedido();
                    await LoadData();
                }
                else
                {
                    await AlertService.DisplayAlertAsync("Atenção", "É obrigatoriamente necessário vincular o cliente no pedido.");
                }
            }
            catch (Exception)
            {
                await NavigationService.TryClearPopupStackAsync();
                await AlertService.DisplayAlertAsync("Atenção", "Ocorreu uma falha ao vincular Cliente, entre em contato com o suporte.");
            }
        }
        /// <summary>
        /// Handler for the linked Cliente's PropertyChanged; only IdCliente affects HasCustomer.
        /// </summary>
        private void MainObject_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IdCliente")
            {
                OnPropertyChanged(nameof(HasCustomer));
            }
        }
        /// <summary>
        /// Only orders whose freight origin is GeradoManualmente open the manual freight page;
        /// otherwise the command does nothing. The new value returns through NavigatedTo as
        /// "valorFrete".
        /// </summary>
        async Task EditarFrete()
        {
            if (FreteOrigem == FreteOrigem.GeradoManualmente)
            {
                await NavigationService.TryNavigateAsync("ViewPedidoEditarFrete", ("valorFrete", MainObject.ValorEntrega));
            }
        }
        async Task AplicarDeconto()
        {
            if (await SemPedido())
            {
                return;
            }
            // Opens the discount page with the order, its current discount and the last discount
            // type. The result is read back in NavigatedTo.
            await NavigationService.TryNavigateAsync("ViewPedidoAplicarDesconto", ("pedidoCompleto", MainObject), ("desconto", MainObject.DescontoTotalPedido), ("tipoDesconto", TipoDescontoSelecionado));
        }
        #region CustomerName
        string _customerName;
        public string CustomerName
        {
            get => _customerName;
            set
            {
                if (string.Equals(_customerName, value))
                {
                    return;
                }

                _customerName = value;
                // The typed name goes onto the order only while no customer is linked. Before any
                // order exists the name stays here, and AdicionaProdutoLista saves it on the order
                // once the order is created.
                if (MainObject != null && !HasCustomer)
                    MainObject.NomeCliente = value;
                OnPropertyChanged();
            }
        }
        #endregion
        /// <summary>
        /// Adds one unit of a product. It creates a new line when no line has the same IdProduto
        /// and IdGrade, and otherwise adds one to the existing line. Afterwards the order discount
        /// is reset to 0 and the freight options are reloaded.
        /// </summary>
        public async Task AdicionaProdutoLista(ProdutoGradeLista produto)
        {
            try
            {
                IsBusy = true;
                if (produto != null)
                {
                    // With stock maintenance on, a product needs stock above zero; with it off,
                    // any product is accepted. A null Estoque fails the check, because a lifted
                    // comparison with null is false.
                    if (Usuario.HabilitarManutencaoEstoque && produto.Estoque > 0 || !Usuario.HabilitarManutencaoEstoque)
                    {
                        if (MainObject == null)
                        {
                            MainObject = new PedidoCompleto();
                        }
                        if (MainObject?.IdPedido == 0)
                        {
                            var pedido = await this.Post<PedidoCompleto>(GetUrlApi(UrlApiBase.Pedido, 2), "Pedido/CadastrarPedido", errorAction: (result) => SnackBarService.Notify("Ocorreu uma falha ao criar o pedido, entre em contato com o suporte.", SnackBarDuration.Middle));
                            if (pedido != null)
                            {
                                MainObject = pedido;
                                Title = $"Pedido #{MainObject.IdPedido}";
                                // A name typed before the order existed is now saved on the new
                                // order.
                                if (!string.IsNullOrEmpty(CustomerName))
                                {
                                    MainObject.NomeCliente = CustomerName;
                                    await SavePedido();
                                }
                            }
                            else
                            {
                                IsBusy = false;
                                await AlertService.DisplayAlertAsync("Atenção", "Ocorreu uma falha ao criar o pedido, entre em contato com o suporte.");
                                return;
                            }
                        }
                        var item = Produtos.FirstOrDefault(item => item.IdProduto == produto.IdProduto && item.IdGrade == produto.IdGrade);
                        if (item == null)
                        {
                            // Unit and total price use the promotional price when it is set and
                            // non-zero, and the regular price otherwise. For example, Preco 50
                            // with PrecoPromocional 40 gives 40, and Preco 50 with
                            // PrecoPromocional null or 0 gives 50. Quantity starts at 1, so
                            // PrecoTotal equals the unit price.
                            var _item = new PedidoDetalheEx()
                            {
                                IdPedidoDetalhe = 0,
                                IdPedido = MainObject.IdPedido,
                                IdProduto = produto.IdProduto,
                                IdGrade = produto.IdGrade,
                                Nome = produto.Nome,
                                PrecoUnitario = produto.PrecoPromocional.GetValueOrDefault(0) == 0 ? produto.Preco : produto.PrecoPromocional.GetValueOrDefault(0),
                                Quantidade = 1,
                                PrecoTotal = produto.PrecoPromocional.GetValueOrDefault(0) == 0 ? produto.Preco : produto.PrecoPromocional.GetValueOrDefault(0),
                                Imagem = produto.Imagem,
                                Variacoes = produto.Variacoes,
                                Estoque = produto.Estoque ?? 0,
                                OrigemCadastroItem = produto._OrigemCadastro,
                                CodigoSKU=produto.CodigoSKU
                            };
                            // The server assigns the line id. A zero id, including when the
                            // request fails and m_ErrorActionItemPedido shows its snackbar, keeps
                            // the line out of both lists.
                            var idPedidoDetalhe = (await (await this.Post<ServiceResponseResult<int?>>(GetUrlApi(UrlApiBase.Pedido, 3), $"Pedidov3/CadastrarPedidoDetalhe", _item, m_ErrorActionItemPedido)).ResolveResult()).GetValueOrDefault();
                            if (MainObject.Produtos == null)
                            {
                                MainObject.Produtos = new ObservableCollection<PedidoDetalheGrade>();
                            }
                            if (idPedidoDetalhe != 0)
                            {
                                _item.IdPedidoDetalhe = idPedidoDetalhe;
                                // Adding to Produtos wires the line and recomputes and saves
                                // totals through the collection handler.
                                Produtos.Add(_item);
                                MainObject.Produtos.Add(_item);
                                ShowEmptyList();
                                await Task.Delay(100);
                            }
                        }
                        else
                        {
                            item.Quantidade++;
                        }
                        // Any order discount is cleared whenever a product is added, so it has to
                        // be applied again afterwards.
                        MainObject.DescontoTotalPedido = 0;
                        await LoadData();
                    }
                    else
                    {
                        SnackBarService.Notify("Não foi possível incluir esta quantidade, o estoque é insuficiente. Por favor, verifique seu estoque.", SnackBarDuration.Middle);
                    }
                }
                else
                {
                    IsBusy = false;
                    await AlertService.DisplayAlertAsync("Atenção", "É obrigatoriamente necessário vincular no minimo 1 produto no pedido.");
                    return;
                }
                IsBusy = false;
                await Task.Delay(100);
            }
            catch (Exception)
            {
                // Any exception in the add flow resets IsBusy and shows the order-creation failure
                // message.
                IsBusy = false;
                await AlertService.DisplayAlertAsync("Atenção", "Ocorreu uma falha ao criar o pedido, entre em contato com o suporte.");
            }
        }

        async Task NovoItemPedido()
        {
            // Users allowed to manage products choose between registering a new product (index 0)
            // and searching (index 1). Cancel or no choice gives -1, and nothing happens. Without
            // that permission, index stays 1 and the product list opens directly.
            var permissao = Usuario.Permissoes.Any(p => p == NivelAcessoUsuario.ManterProdutoLoja || p == NivelAcessoUsuario.ManterProdutoProprio);
            int index = 1;
            if (permissao)
            {
                var _options = new List<string> { "Novo Produto", "Buscar Produto" };
                var idx = await AlertService.DisplayActionSheetAsync("Inserir produto no carrinho", "Cancelar", "", _options.ToArray());
                index = idx.IsNullOrEmpty() ? -1 : _options.IndexOf(idx);
            }

            switch (index)
            {
                case 0:
                    await SharedFunction.NovoProduto(this);
                    break;
                case 1:
                    await NavigationService.TryNavigateAsync("ViewProdutoLista", ("context", Models.Produto.ContextoListaProduto.Adicao));
                    break;
            }
        }
        /// <summary>
        /// Sets the order's freight to the first option of the requested type. Pickup also selects
        /// that option, names it, zeroes the delivery value and saves totals. Delivery opens the
        /// manual value page when showPopUpValorFrete is true and the freight origin is manual. Any
        /// other type only changes IdFrete.
        /// </summary>
        async Task DefineTipoEntrega(EFreteTipo tipoFrete, bool showPopUpValorFrete = true)
        {
            var newFrete = Fretes.FirstOrDefault(f => f.Tipo == tipoFrete);
            if (newFrete == null)
            {
                await AlertService.DisplayAlertAsync("Não existe um tipo de frete para esta condição");
                return;
            }
            MainObject.IdFrete = (TipoFrete)newFrete.Id;
            if (tipoFrete == EFreteTipo.Retirada)
            {
                Frete = newFrete;
                MainObject.NomeFrete = newFrete.Nome;
                MainObject.ValorEntrega = 0;
                await AjustaTotais();
            }
            else if(tipoFrete == EFreteTipo.Entrega)
            {
                if (showPopUpValorFrete)
                {
                    await EditarFrete();
                }
            }
        }
        /// <summary>
        /// Only the first item of NewItems or OldItems is handled, which matches the single Add and
        /// Remove calls made in this class. After every change Ordem is renumbered from 0; removing
        /// the middle of three lines, for example, leaves Ordem 0 and 1. Totals are then recomputed
        /// and saved.
        /// </summary>
        async void M_Produtos_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                var item = e.NewItems[0] as PedidoDetalheEx;
                item.ExcluiItemCommand = CreateCommandAsync<PedidoDetalheEx>(ExcluirItem);
                item.ValorChanged += _item_ValorChanged;
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                var item = e.OldItems[0] as PedidoDetalheEx;
                item.ExcluiItemCommand = null;
                item.ValorChanged -= _item_ValorChanged;
            }
            var i = 0;
            foreach (var item in Produtos)
            {
                item.Ordem = i;
                i++;
            }
            await AjustaTotais();
        }
        void ShowEmptyList()
        {
            // Switches the screen to the empty-list view when there are no lines.
            ShowViewType = Produtos.Any() ? ShowViewType.None : ShowViewType.EmptyList;
        }
        /// <summary>
        /// TotalProdutos is the sum of the lines' PrecoTotal. Total adds ValorEntrega and subtracts
        /// DescontoTotalPedido: lines of 30 and 20 with freight 10 and discount 5 give 50 + 10 - 5
        /// = 55. MainObject must be set. The 500 ms wait runs whether or not a save follows.
        /// </summary>
        async Task AjustaTotais(bool saveOnServer = true)
        {
            ShowEmptyList();
            MainObject.TotalProdutos = Produtos.Sum(p => p.PrecoTotal);
            MainObject.Total = MainObject.TotalProdutos + MainObject.ValorEntrega - MainObject.DescontoTotalPedido;
            await Task.Delay(500);
            if (saveOnServer)
            {
                await SavePedido();
            }
        }
        /// <summary>
        /// Deletes the draft after the user confirms. On success the list page is told through
        /// ReloadDataPedidosEvent, with the delete flag true, and this page closes. A failed delete
        /// keeps the page open with a network alert.
        /// </summary>
        public async Task ExcluirRascunhoPedido()
        {
            var confirmaExclusao = await AlertService.DisplayQuestionAsync($"Deseja excluir o rascunho do pedido #{MainObject.IdPedido} ?");

            if (confirmaExclusao)
            {
                if (!await Delete(GetUrlApi(UrlApiBase.Pedido, 2), $"Pedido/DeletarRascunhoPedido/{MainObject.IdPedido}"))
                {
                    await AlertService.DisplayAlertAsync("Erro na rede, por favor tente novamente.");
                }
                else
                {
                    //Apaga o item da lista anterior
                    EventAggregator.GetEvent<ReloadDataPedidosEvent>().Publish(new PedidoReloadEventArgs(MainObject.IdPedido, true));
                    SnackBarService.Notify("Rascunho excluído.", SnackBarDuration.Short);
                    await NavigationService.TryNavigateBackAsync();
                }
            }
        }
        /// <summary>
        /// Asks for confirmation, then runs the delete under the loading overlay. The delete call
        /// is given an empty error callback.
        /// </summary>
        async Task ExcluirItem(PedidoDetalheEx item)
        {
            var confirmExclui = await AlertService.DisplayQuestionAsync("Você deseja confirmar a exclusão do item?");
            if (confirmExclui)
            {
                await NavigationService.DoTaskWithLoadingAsync(async () =>
                {
                    // The item is removed locally only after the server deleted it, so a failed
                    // delete leaves it in the order. Totals are then saved through the collection
                    // handler, so no save is needed here.
                    if (await this.Delete<bool>(GetUrlApi(UrlApiBase.Pedido, 2), $"Pedido/DeletarPedidoDetalhe/{item.IdPedido}/{item.IdPedidoDetalhe}", null, (result) => { }))
                    {
                        Produtos.Remove(item);
                        MainObject.Produtos.Remove(item);
                        MainObject.DescontoTotalPedido = 0;
                        await AjustaTotais(false);
                    }
                }, null, true);
            }
        }
        /// <summary>
        /// Runs when a line's value changes. Validate re-posts the whole line to the same endpoint
        /// used to create it. A non-zero returned id keeps the change, clears the discount and
        /// saves totals, while 0 restores the previous quantity with UndoBackupQuantidade.
        /// </summary>
        void _item_ValorChanged(object sender, EventArgs e)
        {
            PedidoDetalheEx _item = sender as PedidoDetalheEx;
            Action Validate =async () =>
                {
                    // The id is read through ?.Result rather than ResolveResult, so a null
                    // response also counts as 0.
                    var idPedidoDetalhe = (await this.Post<ServiceResponseResult<int?>>(GetUrlApi(UrlApiBase.Pedido, 3), $"Pedidov3/CadastrarPedidoDetalhe", _item, m_ErrorActionItemPedido))?.Result;
                    if (idPedidoDetalhe.GetValueOrDefault() != 0)
                    {
                        MainObject.DescontoTotalPedido = 0;
                        await AjustaTotais();
                    }
                    else
                    {
                        _item.UndoBackupQuantidade();
                    }
                };

            // _4Videos lines are accepted without a stock check when stock maintenance is off.
            // When it is on, and for Manual lines whatever the setting, Estoque must be above 0
            // and at least the new Quantidade; Estoque 3 with Quantidade raised to 4, for example,
            // is rejected. Lines of any other origin are always rejected.
            if (_item.OrigemCadastroItem == OrigemCadastro._4Videos && Usuario.HabilitarManutencaoEstoque == false)
            {
                Validate();
            }
            else if ((_item.OrigemCadastroItem == OrigemCadastro._4Videos && Usuario.HabilitarManutencaoEstoque == true) && (_item.Estoque > 0 && _item.Estoque >= _item.Quantidade))
            {
               
                Validate();
            }
            else if (_item.OrigemCadastroItem == OrigemCadastro.Manual && (_item.Estoque > 0 && _item.Estoque >= _item.Quantidade))
            {
                Validate();
            }
            else
            {
                _item.UndoBackupQuantidade();
                SnackBarService.Notify("Não foi possível incluir esta quantidade, o estoque é insuficiente. Por favor, verifique seu estoque.", SnackBarDuration.Middle);
            }
        }
        /// <summary>
        /// Sends the order header to AtualizarPedido. On success it posts the selected freight as a
        /// separate record and tells the order list to reload this order.
        /// </summary>
        async Task SavePedido()
        {
            // Until the first product creates the order there is nothing to save; a name typed
            // before that stays in CustomerName and is saved on the created order.
            if (MainObject == null)
            {
                return;
            }
            // With a linked customer, its id, name, address and phone are sent. Otherwise only the
            // order's NomeCliente is sent, with empty address fields and no id.
            PedidoAlteracao _pedido = new PedidoAlteracao
            {
                IdVendedorUsuario = MainObject.IdVendedorUsuario,
                IdPedido = MainObject.IdPedido,
                IdCliente = HasCustomer ? MainObject.Cliente.IdCliente : (int?)null,
                NomeCliente = HasCustomer ? MainObject.Cliente.NomeCliente : MainObject.NomeCliente,
                Endereco = HasCustomer ? MainObject.Cliente.Endereco : "",
                Numero = HasCustomer ? MainObject.Cliente.Numero : "",
                Complemento = HasCustomer ? MainObject.Cliente.Complemento : "",
                Bairro = HasCustomer ? MainObject.Cliente.Bairro : "",
                CEP = HasCustomer ? MainObject.Cliente.CEP : "",
                Cidade = HasCustomer ? MainObject.Cliente.Cidade : "",
                Estado = HasCustomer ? MainObject.Cliente.Estado : "",
                TelefoneCliente = HasCustomer ? MainObject.Cliente.TelefoneCliente : "",
                IdFrete = (int)MainObject.IdFrete,
                TotalProdutos = MainObject.TotalProdutos,
                ValorEntrega = MainObject.ValorEntrega,
                DescontoTotalPedido = MainObject.DescontoTotalPedido
            };
            // A draft may hold a customer typed by name without an id, and that is sent as no
            // customer id instead of id 0.
            if (MainObject.IdStatusPedido == StatusPedido.NaoConcluido && MainObject.Cliente?.IdCliente == 0)
            {
                _pedido.IdCliente = null;
            }
            // The error callback shows a snackbar, and a failed save skips both the freight post
            // and the list refresh.
            if (await this.Put<bool>(GetUrlApi(UrlApiBase.Pedido, 2), $"Pedido/AtualizarPedido", _pedido, errorAction: (result) => { _pedido.ToJson(); SnackBarService.Notify("Não foi possível salvar o pedido! Tente novamente em alguns instantes.", SnackBarDuration.Middle); }))
            {
                if (Frete != null)
                {
                    // The freight record carries the option's id, its name, its delivery time as
                    // text, the order's ValorEntrega and the option's Tipo. Weight, volume,
                    // carrier, mode and hub are sent empty or zero.
                    var frete = new ProdutoEntities.Entities.Frete
                    {
                        ShippingMode = new FreteDetalhe { IdShippingMode = Frete.Id, Name = Frete.Nome, DeliveryTime = Frete.Prazo.ToString(), Carrier = "", Mode = "", hub = 0 },
                        AverageVolume = 0,
                        TotalWeight = 0,
                        valueShipping = MainObject.ValorEntrega,
                        Type = Frete.Tipo
                    };
                    var updateFrete = await this.Post<ServiceResponse>(GetUrlApi(UrlApiBase.Pedido, 3), $"PedidoV3/CadastrarPedidoFrete?IdPedido={MainObject.IdPedido}", frete);
                    // A failed freight post is reported through ResolveResult with its own
                    // message, and the header save that already succeeded stays in place.
                    await ResolveResult(updateFrete, "Houve um problema ao salvar o frete.\r\n\r\nTente novamente em alguns instantes", true);
                }
                RefreshItemOnList();
            }
            // The one-second wait runs after every call that gets past the null check, whether or
            // not the save succeeded.
            await Task.Delay(1000);
        }

        private void RefreshItemOnList()
        {
            // Publishes with isReloadForDelete false, so listeners reload this order instead of
            // removing it.
            EventAggregator.GetEvent<ReloadDataPedidosEvent>().Publish(new PedidoReloadEventArgs(MainObject.IdPedido, isReloadForDelete: false));
        }
    }
}
