/*
 * Base class for page view models that links Prism navigation, dialogs and events to shared page
 * state. Navigation callbacks first run the overridable NavigatedTo/NavigatedFrom hooks, then
 * raise NavigationOccurred to handlers stored in an EventHandlerList. The CreateCommand methods
 * wrap actions in a two-second tap debounce and a CanRunCommand gate that every command they
 * create observes. ResolveResult turns service responses into a value or an alert. Validation is
 * delegated to a ModelValidator that can be retargeted. The remaining members cover paging flags,
 * sharing and browser calls, and the logout flow.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Prism.AppModel;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services.Dialogs;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains.Security;
using SyraBex.Helpers;
using SyraBex.Models;
using SyraBex.Services;
using ServiceResponse = SyraBex.Core.Domain.ServiceResponse;
using NavigationEventArgs = SyraBex.Helpers.NavigationEventArgs;
using Politica = SyraBex.Models.LGPD.Politica;
using Xamarin.Forms;
using System.Collections.Generic;
using UsuarioEntities;
using PagamentoEntities.Entities.MultiPagamento;
using Flurl.Http;

namespace SyraBex.ViewModels
{
    public abstract class BaseViewModel : ApiServiceModel, INavigatedAware, IInitialize, IBaseViewModel, IConfirmNavigation, IPageLifecycleAware
    {
        #region Construtor

        /// <summary>
        /// CanExecute starts true because IsBusy is still false, so its setter stores !false.
        /// m_Validator starts out validating this view model itself, which the parameterless
        /// ValidateProperties relies on until another object is validated.
        /// </summary>
        protected BaseViewModel(INavigationService navigationService, Prism.Services.IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(alertService, snackBarService, pushWooshService)
        {
            NavigationService = navigationService;
            DialogService = dialogService;
            EventAggregator = eventAggregator;
            m_WeakEventManager = new EventHandlerList();
            m_Validator = new ModelValidator(this);
            CanExecuteCommand = true;
            CanExecute = true;
        }

        #endregion

        #region Propriedades Especiais de Lista

        private int _currentPage;

        public int CurrentPage
        {
            get => _currentPage;
            set
            {
                if (_currentPage == value) return;
                _currentPage = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Fixed page size of 30. This class only stores and announces the paging flags; nothing
        /// here advances CurrentPage.
        /// </summary>
        public int PageSize => 30;

        private bool _shouldLoadMore;
        public bool ShouldLoadMore
        {
            get => _shouldLoadMore;
            set
            {
                if (_shouldLoadMore == value) return;
                _shouldLoadMore = value;
                OnPropertyChanged();
            }
        }

        private bool _isLoadingMore;
        public bool IsLoadingMore
        {
            get => _isLoadingMore; 
            set
            {
                if (_isLoadingMore == value) return;
                _isLoadingMore = value;
                OnPropertyChanged();
            }
        }

        private bool _showEmptyView;
        public bool ShowEmptyView
        {
            get => _showEmptyView;
            set
            {
                if (_showEmptyView == value) return;
                _showEmptyView = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Propriedades Base de TPL

        /// <summary>
        /// Handlers are filed under a string key. The add and remove accessors use the literal
        /// "NavigationOccurred", and the raise sites look up nameof(NavigationOccurred), which
        /// gives the same string, so the key must stay identical in all places.
        /// </summary>
        private readonly EventHandlerList m_WeakEventManager;

        private ModelValidator m_Validator;

        public event EventHandler<NavigationEventArgs> NavigationOccurred
        {
            add => m_WeakEventManager.AddHandler("NavigationOccurred", value);

            remove => m_WeakEventManager.RemoveHandler("NavigationOccurred", value);
        }

        /// <summary>
        /// No command is assigned here, so this stays null until a derived class or caller sets it.
        /// </summary>
        private DelegateCommandBase _reloadDataCommand;
        public DelegateCommandBase ReloadDataCommand
        {
            get => _reloadDataCommand;

            set
            {
                if (Equals(_reloadDataCommand, value)) return;

                _reloadDataCommand = value;

                OnPropertyChanged();
            }
        }

        #endregion

        #region Tratativas de ServiceResponse

        public async Task<bool> ResolveResult(ServiceResponse result)
        {
            // This overload passes showNullObjectMessage as false, so a null response returns
            // false without any alert.
            return await ResolveResult(result, "", false);
        }

        /// <summary>
        /// Returns true only for a non-null response whose Code is Ok. A non-Ok response shows its
        /// own Message and returns false. A null response returns false and shows nullObjectMessage
        /// only when showNullObjectMessage is true.
        /// </summary>
        public async Task<bool> ResolveResult(ServiceResponse result, string nullObjectMessage, bool showNullObjectMessage = true)
        {
            if (result != null)
            {
                if (result.Code != ServiceResponseCode.Ok)
                {
                    await AlertService.DisplayAlertAsync(result.Message);
                    return false;
                }
                return true;
            }
            else
            {
                if (showNullObjectMessage)
                    await AlertService.DisplayAlertAsync(nullObjectMessage);
                return false;
            }
        }
        public async Task<TResult> ResolveResult<TResult>(ServiceResponseResult<TResult> result)
        {
            return await ResolveResult(result, "", false);
        }

        /// <summary>
        /// Same rules as the bool version, except that the payload is returned on success and
        /// default(TResult) on failure. For value types a failure can therefore look like a real
        /// result, for example 0 for int.
        /// </summary>
        public async Task<TResult> ResolveResult<TResult>(ServiceResponseResult<TResult> result, string nullObjectMessage, bool showNullObjectMessage = true)
        {
            if (result != null)
            {
                if (result.Code != ServiceResponseCode.Ok)
                {
                    await AlertService.DisplayAlertAsync(result.Message);
                    return default(TResult);
                }
                else
                    return result.Result;
            }
            else
            {
                if (showNullObjectMessage)
                    await AlertService.DisplayAlertAsync(nullObjectMessage);
                return default(TResult);
            }
        }

        #endregion
        #region CreateCommand

        /// <summary>
        /// One gate shared by every command built through CreateCommand and CreateCommandAsync.
        /// While any of them is running, all of them report that they cannot execute.
        /// </summary>
        private bool _canRunCommand = true;
        public bool CanRunCommand
        {
            get => _canRunCommand;
            set
            {
                if (_canRunCommand == value) return;
                _canRunCommand = value;
                OnPropertyChanged();
            }
        }

         public string ApplicationName { get; }


        /// <summary>
        /// Builds a debounced, gated command. A tap is ignored if less than two seconds have passed
        /// since the start of the last completed run. Example: a run starts at t=0, a tap at t=1.5
        /// is dropped, and a tap at t=2.0 runs because the check is a strict less-than.
        /// </summary>
        public DelegateCommand CreateCommand(Action action, Func<bool> canExecute = null)
        {
            // The lambda captures this variable while it is still null. It is assigned below
            // before the command can be executed, so the RaiseCanExecuteChanged calls inside the
            // lambda see the finished command.
            DelegateCommand _command = null;
            // Starting three seconds in the past puts the first tap outside the two-second window.
            var _lastTap = DateTime.Now.AddSeconds(-3);
            var _interval = new TimeSpan(0, 0, 2);

            var actionTap = new Action(() =>
            {
                var now = DateTime.Now;

                if ((now - _lastTap) < _interval)
                    return;
                if (CanRunCommand)
                {
                    CanRunCommand = false;
                    _command.RaiseCanExecuteChanged();

                    action.Invoke();

                    CanRunCommand = true;
                    _command.RaiseCanExecuteChanged();

                    // Only a completed run moves the window. Ignored taps do not reset it, and the
                    // stored time is when the run started, not when it finished.
                    _lastTap = now;
                }
            });

            // ObservesCanExecute re-queries the command whenever CanRunCommand raises a property
            // change, so bound controls disable while any gated command runs.
            if (canExecute != null)
                _command = new DelegateCommand(actionTap, canExecute).ObservesCanExecute(() => CanRunCommand);
            else
                _command = new DelegateCommand(actionTap, () => CanRunCommand).ObservesCanExecute(() => CanRunCommand);

            return _command;
        }

        /// <summary>
        /// Parameterised form of CreateCommand with the same two-second debounce and the same
        /// shared CanRunCommand gate.
        /// </summary>
        public DelegateCommand<TType> CreateCommand<TType>(Action<TType> action, Func<TType, bool> canExecute = null)
        {
            DelegateCommand<TType> _command = null;
            var _lastTap = DateTime.Now.AddSeconds(-3);
            var _interval = new TimeSpan(0, 0, 2);

            var actionTap = new Action<TType>((TType parameter) =>
            {
                var now = DateTime.Now;

                if ((now - _lastTap) < _interval)
                    return;
                if (CanRunCommand)
                {
                    CanRunCommand = false;
                    _command.RaiseCanExecuteChanged();

                    action.Invoke(parameter);

                    CanRunCommand = true;
                    _command.RaiseCanExecuteChanged();

                    _lastTap = now;
                }
            });

            if (canExecute != null)
                _command = new DelegateCommand<TType>(actionTap, canExecute).ObservesCanExecute(() => CanRunCommand);
            else
                _command = new DelegateCommand<TType>(actionTap, (TType obj) => CanRunCommand).ObservesCanExecute(() => CanRunCommand);

            return _command;
        }

        /// <summary>
        /// Task-based form of CreateCommand. The gate is released in a finally block around the
        /// awaited task.
        /// </summary>
        public DelegateCommand CreateCommandAsync(Func<Task> task, Func<bool> canExecute = null)
        {
            DelegateCommand _command = null;
            var _lastTap = DateTime.Now.AddSeconds(-3);
            var _interval = new TimeSpan(0, 0, 2);

            var actionTap = new Action(() =>
            {
                var now = DateTime.Now;

                if ((now - _lastTap) < _interval)
                    return;
                if (CanRunCommand)
                {
                    CanRunCommand = false;
                    _command.RaiseCanExecuteChanged();

                    // CanRunCommand is set back to true even if the task throws, so the commands
                    // of this view model are enabled again.
                    try
                    {
                        task.Invoke().Await();
                    }
                    finally
                    {
                        CanRunCommand = true;
                        _command.RaiseCanExecuteChanged();
                    }

                    // Reached only when the task finished without throwing. After a failure
                    // _lastTap stays unchanged, so the next tap is not held back by the failed
                    // run.
                    _lastTap = now;
                }
            });

            if (canExecute != null)
                _command = new DelegateCommand(actionTap, canExecute).ObservesCanExecute(() => CanRunCommand);
            else
                _command = new DelegateCommand(actionTap, () => CanRunCommand).ObservesCanExecute(() => CanRunCommand);

            return _command;
        }

        /// <summary>
        /// Parameterised task form, with the same gate release and debounce rules as
        /// CreateCommandAsync.
        /// </summary>
        public DelegateCommand<TType> CreateCommandAsync<TType>(Func<TType, Task> task, Func<TType, bool> canExecute = null)
        {
            DelegateCommand<TType> _command = null;
            var _lastTap = DateTime.Now.AddSeconds(-3);
            var _interval = new TimeSpan(0, 0, 2);

            var actionTap = new Action<TType>((TType parameter) =>
            {
                var now = DateTime.Now;

                if ((now - _lastTap) < _interval)
                    return;
                if (CanRunCommand)
                {
                    CanRunCommand = false;
                    _command.RaiseCanExecuteChanged();

                    try
                    {
                        task.Invoke(parameter).Await();
                    }
                    finally
                    {
                        CanRunCommand = true;
                        _command.RaiseCanExecuteChanged();
                    }

                    _lastTap = now;
                }
            });

            if (canExecute != null)
                _command = new DelegateCommand<TType>(actionTap, canExecute).ObservesCanExecute(() => CanRunCommand);
            else
                _command = new DelegateCommand<TType>(actionTap, (TType obj) => CanRunCommand).ObservesCanExecute(() => CanRunCommand);

            return _command;
        }

        /// <summary>
        /// Sets IsPagamentoConfigurado to true only when the seller's payment list contains at
        /// least one entry with Ativo set. A missing user, a null list or an empty list all give
        /// false.
        /// </summary>
        public async Task CheckPagamentoConfigurado()
        {
            if(Usuario == null)
            {
                IsPagamentoConfigurado = false;
                return;
            }
            var multiPagamentos = await Get<List<MultiPagamento>>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 2),
                      $"/pagamento/multipagamento/listar/{Usuario.IdVendedorUsuario}", null, true);
            IsPagamentoConfigurado = multiPagamentos != null ? multiPagamentos.Any(mp => mp.Ativo) : false;

        }

        private bool _isPagamentoConfigurado;
        public bool IsPagamentoConfigurado
        {
            get => _isPagamentoConfigurado;
            // The setter is private, so only CheckPagamentoConfigurado changes this value.
            private set
            {
                if (_isPagamentoConfigurado == value) return;
                _isPagamentoConfigurado = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Regras de permissões de Modelo

        /// <summary>
        /// Default access levels for the model is an empty array. Derived view models override this
        /// to declare their own.
        /// </summary>
        public virtual NivelAcessoUsuario[] GetPermissoesModel()
        {
            return new NivelAcessoUsuario[] { };
        }

        #endregion

        #region Comportamentos Sistemicos

        public async Task OpenBrowser(string url)
        {
            // new Uri throws if url is null or not an absolute, well-formed URI.
            await Browser.OpenAsync(new Uri(url));
        }

        /// <summary>
        /// Opens the platform share sheet with text, a title and a link. ShareText below does the
        /// same without the link.
        /// </summary>
        public async Task ShareLink(string text,string title, string url)
        {
            await Share.RequestAsync(new ShareTextRequest()
            {
                Text = text,
                Title = title,
                Uri = url
            });
        }
        public async Task ShareText(string text, string title)
        {
            await Share.RequestAsync(new ShareTextRequest()
            {
                Text = text,
                Title = title,
            });
        }

        /// <summary>
        /// Builds a chat link from the digits of phoneNumber plus an optional pre-filled message,
        /// then opens it in the browser.
        /// </summary>
        public async Task OpenWhatsAppChat(string phoneNumber , string message)
        {
            phoneNumber = phoneNumber.ClearNumber();
            // Any number that does not already begin with "55" gets it prepended. Example:
            // "11999990000" becomes "5511999990000". A number that already starts with 55 is left
            // as it is.
            if (!phoneNumber.StartsWith("55"))
            {
                phoneNumber = "55" + phoneNumber;
            }
            string _url = "https://wa.me/" + phoneNumber;
            if (!message.IsNullOrEmpty())
            {
                // The message is URL encoded before it is appended.
                _url += $"?text={Uri.EscapeDataString(message)}";
            }

            await Browser.OpenAsync(_url);
        }

        #endregion

        #region Permissões do Modelo

        /// <summary>
        /// Consulted by CanNavigate. Returning false blocks back navigation.
        /// </summary>
        public virtual bool CanHitHardwareBackButton()
        {
            return true;
        }

        #endregion

        #region Controle de Fila da Cesta de Compras

        /// <summary>
        /// The returned string is the Preferences key behind ContemItens. View models that do not
        /// override it all share the "NenhumaLista" key.
        /// </summary>
        public virtual string GetTipoLista() => "NenhumaLista";
        public bool ContemItens
        {
            get
            {
                return Preferences.Get(GetTipoLista(), false);
            }
            // The setter can only switch the flag on. Assigning false while it is true reaches the
            // !ContemItens check and does nothing, so clearing it has to happen through
            // Preferences directly.
            set
            {
                if (ContemItens == value)
                    return;

                if (!ContemItens)
                {
                    Preferences.Set(GetTipoLista(), true);
                    OnPropertyChanged(nameof(ContemItens));
                }
            }
        }

        /// <summary>
        /// Runtime type name, so derived classes report their own name.
        /// </summary>
        public string ModelName => GetType().Name;

        #endregion

        #region Propriedades de componentização da página

        private ShowViewType _showViewType;
        public ShowViewType ShowViewType
        {
            get => _showViewType; 
            set
            {
                if (_showViewType == value) return;
                _showViewType = value;
                OnPropertyChanged();
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy == value)
                    return;

                _isBusy = value;
                OnPropertyChanged();
            }
        }

        private bool _canExecute;
        public bool CanExecute
        {
            get { return _canExecute; }
            // The stored value comes from IsBusy, not from the assigned value. Example: with
            // IsBusy true and _canExecute false, assigning true stores false and still raises the
            // change notification.
            set
            {
                if (_canExecute == value)
                    return;

                _canExecute = !IsBusy;
                OnPropertyChanged();
            }
        }

        private bool _canExecuteCommand;
        public bool CanExecuteCommand
        {
            get { return _canExecuteCommand; }
            set
            {
                if (_canExecuteCommand == value)
                    return;

                _canExecuteCommand = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Prism Behaviors

        public INavigationService NavigationService { get; }

        public IDialogService DialogService { get; }

        public IEventAggregator EventAggregator { get; }

        #endregion

        /// <summary>
        /// Derived view models must implement this. Prism's IInitialize calls it with the
        /// navigation parameters.
        /// </summary>
        public abstract void Initialize(INavigationParameters parameters);

        public virtual void NavigatedFrom(INavigationParameters parameters)
        {
        }

        public virtual void NavigatedTo(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// The subclass hook runs before the NavigationOccurred handlers, so subscribers see state
        /// that NavigatedFrom has already updated.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            NavigatedFrom(parameters);
            // The lookup returns null when no handler was ever added, which the next line checks
            // for.
            var handler = (EventHandler<NavigationEventArgs>)m_WeakEventManager[nameof(NavigationOccurred)];

            if (handler != null)
                handler.Invoke(this, new NavigationEventArgs(NavigationType.From, parameters.GetNavigationMode(), parameters, parameters.GetPreviousModelName()));
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            NavigatedTo(parameters);
            var handler = (EventHandler<NavigationEventArgs>)m_WeakEventManager[nameof(NavigationOccurred)];

            if (handler != null)
                handler.Invoke(this, new NavigationEventArgs(NavigationType.To, parameters.GetNavigationMode(), parameters, parameters.GetPreviousModelName()));
        }

        /// <summary>
        /// Forward navigation is always allowed. Back navigation is allowed only if
        /// CanHitHardwareBackButton returns true.
        /// </summary>
        public virtual bool CanNavigate(INavigationParameters parameters)
        {
            return parameters.GetNavigationMode() != NavigationMode.Back || CanHitHardwareBackButton();
        }

        #region Gerenciamento de Validações

        /// <summary>
        /// The parameterless form reuses the last validator: the view model itself until another
        /// object is validated.
        /// </summary>
        public bool ValidateProperties()
        {
            return m_Validator.ValidateProperties();
        }

        /// <summary>
        /// Replaces the stored validator, so Errors and later parameterless calls refer to
        /// objectToValidade from now on.
        /// </summary>
        public bool ValidateProperties(INotifyPropertyChanged objectToValidade)
        {
            m_Validator = new ModelValidator(objectToValidade);
            return m_Validator.ValidateProperties();
        }

        public ModelValidator Errors => m_Validator;

        /// <summary>
        /// Joins every error from Errors into one alert. Example with two errors and
        /// showCountErrors true: the title, then "1) Atenção\r\n {e1}\r\n2) Atenção\r\n {e2}\r\n".
        /// </summary>
        public virtual async Task ShowErrorMessages(bool showTitleMsg = true, bool showCountErrors = false)
        {
            var msg = showTitleMsg ? "Os seguintes campos são obrigatórios ou estão inválidos:\r\n\r\n" : "";
            int count = 1;

            foreach (var errors in Errors.GetAllErrors())
            {
                foreach (var error in errors.Value)
                {
                    if (showCountErrors)
                    {
                        msg += $"{count}) Atenção\r\n {error}\r\n";
                    }
                    else
                    {
                        msg += error + "\r\n";
                    }
                    // The counter advances even when numbering is off, but it is only printed when
                    // showCountErrors is true.
                    count++;
                }
            }
            await AlertService.DisplayAlertAsync(msg);
        }
        #endregion

        /// <summary>
        /// Returns true only when the partner id matches the single value hard-coded for the
        /// current ApiEnvironment. Any other environment returns false.
        /// </summary>
        public bool IsLojinhaTalnovo()
        {
            int idParceiro = DependencyService.Get<IMainObjectParceiroInfrastructure>().GetIdParceiro(ApiEnvironment);
            if (ApiEnvironment == ApiEnvironment.Development && idParceiro == 54)
                return true;
            if (ApiEnvironment == ApiEnvironment.Homologation && idParceiro == 16)
                return true;
            if (ApiEnvironment == ApiEnvironment.Production && idParceiro == 314)
                return true;
            return false;
        }
        /// <summary>
        /// With askForExit set, the user must confirm the question, and declining leaves the
        /// session untouched. Otherwise logout happens at once.
        /// </summary>
        public async Task Logout(bool askForExit = true)
        {
            if (askForExit)
            {
                if (await AlertService.DisplayQuestionAsync("Deseja sair da sua conta?"))
                {
                    await DoLogout();
                }
            }
            else
            {
                await DoLogout();
            }
        }
        public async Task DoLogout()
        {
            // The email is read before ClearAllDataApp so it can still be passed to the login
            // page. Any exception while reading it, such as Usuario being null, yields null.
            string _email;
            try
            {
                _email = Usuario.Email;
            }
            catch (Exception)
            {
                _email = null;
            }
            ClearAllDataApp();
            // In the OAuth flow the web logout runs first and the OAuth login page is opened. The
            // popup stack is then cleared and the normal login navigation still follows.
            if(ParceiroServiceAbstraction.GetFluxoLogin() == FluxoLogin.OAuth)
            {
                await DoLogoutOAuth();
                await NavigationService.TryNavigateAsync("/ViewUsuarioLoginOAuth", ("isLogout",true));
            }
            await NavigationService.TryClearPopupStackAsync();
            await NavigationService.NavigateToLogin(_email);
        }

        public const string CallbackAppUrlIxdelio = "app://syrabex.ixdelio";

        /// <summary>
        /// Opens the logout page in WebAuthenticator with the app callback as its return target.
        /// Every exception, including a cancelled browser, is swallowed so that DoLogout carries
        /// on.
        /// </summary>
        private async Task DoLogoutOAuth()
        {
            try
            {
                var escapedUrl = Uri.EscapeUriString(CallbackAppUrlIxdelio);
                // The escaped callback fills the {0} placeholder in CallbackLogout.
                string urlForLogout = string.Format(CallbackLogout, escapedUrl);
                await WebAuthenticator.AuthenticateAsync(new Uri(urlForLogout), new Uri(CallbackAppUrlIxdelio));
            }
            catch (Exception)
            {}
        }

        public const string CallbackLogout = @"https://conta.ixdelio.com.br/logout?dest={0}";

        #region Regras de negócio - Politica de cadastro
        
        /// <summary>
        /// Returns the partner's policy, or null. A missing result shows a connection alert. An
        /// exception returns null without any alert.
        /// </summary>
        public async Task<Politica> GetPolitica(int idParceiro)
        {
            Politica politica = null;
            try
            {
                var result = await Get<ServiceResponseResult<Politica>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 1), $"parceiro/{idParceiro}/politica", null, false);
                politica = result?.Result;
                if (politica == null)
                {
                    await AlertService.DisplayAlertAsync("Verifique sua conexão e tente novamente.");
                }
            }
            catch (Exception)
            {
            }
            return politica;
        }
        #endregion

        /// <summary>
        /// Empty lifecycle hooks declared async void, so overrides can await. Exceptions thrown in
        /// them do not come back to the caller.
        /// </summary>
        public virtual async void OnAppearing()
        {
        }
        public virtual async void OnDisappearing()
        {
        }
    }
}
