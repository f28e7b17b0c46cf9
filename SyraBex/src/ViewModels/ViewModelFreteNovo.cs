/*
 * Drives a four-step wizard that creates a freight rule: a name, then a region with an optional
 * state and city list, then a delivery time, then a price. At the end it posts the result to the
 * API. Each step page receives the whole state through navigation parameters built by
 * GetNextParameters and unpacked in NavigatedTo. The region, state and city picker pages return by
 * going back with a refresh flag, and NavigatedTo merges their choice, clearing dependent choices
 * when a parent choice changes. FreteLocal lets a Frete's first price entry be edited as two flat
 * properties, with flags that zero them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CalbeMex.Entities.Cidades;
using CalbeMex.Entities.Estados;
using CalbeMex.Entities.Fretes;
using CalbeMex.Entities.RegioesFretes;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;
using SyraBex.Core.Domain;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// Exposes a Frete's first FreteValor entry as the flat ValorEntrega and PrazoEntrega
    /// properties, plus two flags that zero them.
    /// </summary>
    public class FreteLocal : Frete
    {
        /// <summary>
        /// Set once InitValues has run; after that the cached entry is reused even if Valores is
        /// later replaced.
        /// </summary>
        private bool m_ValuesInitiated;

        /// <summary>
        /// The Valores entry that ValorEntrega and PrazoEntrega read and write.
        /// </summary>
        private FreteValor m_FreteValor;

        private bool _semPrazoEntrega;
        private bool _freteGratis;

        public FreteLocal () : base()
        {
        }

        /// <summary>
        /// Raises the change first, then applies the flag side effects: turning FreteGratis on
        /// writes 0 to ValorEntrega, and turning SemPrazoEntrega on writes 0 to PrazoEntrega.
        /// Turning either flag off leaves the zero in place. The nested setter raises a change
        /// under a different name, so this does not recurse further.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(FreteGratis) && FreteGratis)
            {
                ValorEntrega = 0;
            }

            if (propertyName == nameof(SemPrazoEntrega) && SemPrazoEntrega)
            {
                PrazoEntrega = 0;
            }
        }

        /// <summary>
        /// Lazy setup called by every ValorEntrega and PrazoEntrega accessor. If Valores is empty,
        /// it is replaced by a collection holding one new FreteValor, so there is an entry to
        /// cache. Otherwise the first existing entry is taken and any later entries are ignored.
        /// </summary>
        private void InitValues ()
        {
            if (m_ValuesInitiated)
            {
                return;
            }

            if (m_FreteValor == null)
            {
                if (!Valores.Any())
                {
                    Valores = new ObservableCollection<FreteValor>() {new FreteValor()};
                }

                m_FreteValor = Valores.FirstOrDefault();
            }

            m_ValuesInitiated = true;
        }

        public bool SemPrazoEntrega
        {
            get
            {
                return _semPrazoEntrega;
            }
            set
            {
                if (_semPrazoEntrega == value)
                    return;

                _semPrazoEntrega = value;
                OnPropertyChanged(nameof(SemPrazoEntrega));
            }
        }

        public bool FreteGratis
        {
            get
            {
                return _freteGratis;
            }
            set
            {
                if (_freteGratis == value)
                    return;

                _freteGratis = value;
                OnPropertyChanged(nameof(FreteGratis));
            }
        }
        
        public decimal ValorEntrega
        {
            get
            {
                // Even a read runs InitValues, so merely displaying the value can add an empty
                // FreteValor to Valores.
                InitValues();
                return m_FreteValor.Valor;
            }
            set
            {
                InitValues();

                // An equal value returns early, so no change notification fires and the flag logic
                // in OnPropertyChanged is not reached.
                if (m_FreteValor.Valor == value)
                    return;

                m_FreteValor.Valor = value;
                OnPropertyChanged(nameof(ValorEntrega));
            }
        }

        public int PrazoEntrega
        {
            get
            {
                InitValues();
                return m_FreteValor.Prazo;
            }
            set
            {
                InitValues();

                if (m_FreteValor.Prazo == value)
                    return;

                m_FreteValor.Prazo = value;
                OnPropertyChanged(nameof(PrazoEntrega));
            }
        }
    }

    /// <summary>
    /// Holds the wizard state for one step page. Position picks both the validation that Proximo
    /// runs and the name of the next page.
    /// </summary>
    public class ViewModelFreteNovo: BaseViewModel
    {
        /// <summary>
        /// Selects how much ClearRegiaoEstadoCidade resets: All also drops the state, while Estado
        /// keeps the state and drops only the city choice and list.
        /// </summary>
        public enum ClearType
        {
            All,
            Estado,
        }

        public ViewModelFreteNovo(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // Every command observes CanRunCommand, so while a handler has set it false the bound
            // controls are disabled. A second tap therefore cannot start a parallel navigation or
            // post.
            ProximoCommand = new DelegateCommand(Proximo).ObservesCanExecute(() => CanRunCommand);

            ShowRegioesCommand = new DelegateCommand(ShowRegioes).ObservesCanExecute(() => CanRunCommand);
            ShowEstadosCommand = new DelegateCommand(ShowEstados).ObservesCanExecute(() => CanRunCommand);
            ShowCidadesCommand = new DelegateCommand(ShowCidades).ObservesCanExecute(() => CanRunCommand);

            AdicionaCidadeCommand = new DelegateCommand(AdicionaCidade).ObservesCanExecute(() => CanRunCommand);
            // Generic command: the Cidade to remove arrives as the command parameter.
            RemoveCidadeCommand = new DelegateCommand<Cidade>(RemoveCidade).ObservesCanExecute(() => CanRunCommand);
        }
        
        public ICommand ShowRegioesCommand { get; }
        public ICommand ShowEstadosCommand { get; }
        public ICommand ShowCidadesCommand { get; }
                
        public ICommand AdicionaCidadeCommand { get; }
        public ICommand RemoveCidadeCommand { get; }

        public ICommand ProximoCommand { get; }

        private ObservableCollection<Cidade> _cidades = new ObservableCollection<Cidade>();
        public ObservableCollection<Cidade> Cidades
        {
            get
            {
                return _cidades;
            }
            set
            {
                // Equals on the collections compares instances, so assigning the same collection
                // raises nothing. Assigning a new one, as NavigatedTo does, notifies the binding.
                if (Equals(Cidades, value))
                    return;

                _cidades = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// CanRunCommand is toggled around the removal, but the removal is synchronous, so the
        /// commands are only briefly disabled.
        /// </summary>
        private void RemoveCidade(Cidade cidade)
        {
            CanRunCommand = false;
            Cidades.Remove(cidade);
            CanRunCommand = true;
        }

        /// <summary>
        /// Sorts Cidades by Nome in place with Move calls, keeping the bound instance instead of
        /// assigning a new collection. Trace for C, A, B: the sorted snapshot is A, B, C. At i=0, A
        /// moves from 1 to 0, giving A, C, B. At i=1, B moves from 2 to 1, giving A, B, C. At i=2,
        /// C is already at 2.
        /// </summary>
        private void SortCidades()
        {
            var list = new List<Cidade>(Cidades.OrderBy(c => c.Nome));

            for (int i = 0; i < list.Count; i++ )
            {
                // IndexOf searches the live collection, which earlier moves have already partly
                // reordered, so each item's current position is looked up anew.
                Cidades.Move(Cidades.IndexOf(list[i]), i);
            }
        }

        /// <summary>
        /// Adds the city picked on this page, clears the picker, then re-sorts so the new city
        /// lands in name order.
        /// </summary>
        private void AdicionaCidade()
        {
            if (CidadeSelecionada == null)
                return;

            Cidades.Add(CidadeSelecionada);
            CidadeSelecionada = null;

            SortCidades();
        }

        /// <summary>
        /// City search needs a state, so without EstadoSelecionado this only shows an alert.
        /// Otherwise the search page receives the state as a parameter, and the picked city comes
        /// back through NavigatedTo.
        /// </summary>
        private async void ShowCidades()
        {
            CanRunCommand = false;

            if (EstadoSelecionado == null)
            {
                await AlertService.DisplayAlertAsync("Você precisa selecionar um estado!");
            }
            else
            {
                var parameter = new NavigationParameters()
                {
                    {"estadoselecionado", EstadoSelecionado}
                };

                await NavigationService.TryNavigateAsync("ViewFreteBuscaCidade", parameter);
            }

            CanRunCommand = true;
        }

        /// <summary>
        /// Opens the state picker; the chosen state comes back through NavigatedTo when the picker
        /// goes back with a refresh flag.
        /// </summary>
        private async void ShowEstados()
        {
            CanRunCommand = false;
            await NavigationService.TryNavigateAsync("ViewFreteBuscaEstado");
            CanRunCommand = true;
        }

        /// <summary>
        /// Opens the region picker; its result is merged by NavigatedTo under the previous model
        /// name ViewModelFreteBuscaTipoFretes.
        /// </summary>
        private async void ShowRegioes()
        {
            CanRunCommand = false;
            await NavigationService.TryNavigateAsync("ViewFreteBuscaTipoFretes");
            CanRunCommand = true;
        }

        /// <summary>
        /// Resets the choices that depend on a parent selection. Neither case touches
        /// RegiaoFreteSelecionado.
        /// </summary>
        private void ClearRegiaoEstadoCidade(ClearType clearType)
        {
            switch (clearType)
            {
                case ClearType.All:
                    EstadoSelecionado = null;
                    CidadeSelecionada = null;
                    Cidades.Clear();
                    break;
                case ClearType.Estado:
                    CidadeSelecionada = null;
                    Cidades.Clear();
                    break;
            }
        }
        
        /// <summary>
        /// Starts true on the first page; GetNextParameters sends false to every later page.
        /// </summary>
        private bool _firstStep = true;
        public bool FirstStep
        {
            get
            {
                return _firstStep;
            }
            set
            {
                if (_firstStep == value)
                    return;

                _firstStep = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Current step number, starting at 1. Each forward navigation passes Position + 1, and
        /// Proximo handles the values 1 to 4.
        /// </summary>
        private int _position = 1;
        public int Position
        {
            get
            {
                return _position;
            }
            set
            {
                if (_position == value)
                    return;

                _position = value;
                OnPropertyChanged();
            }
        }

        private string _nomeTipoFrete;
        public string NomeTipoFrete
        {
            get
            {
                return _nomeTipoFrete;
            }
            set
            {
                if (string.Equals(_nomeTipoFrete, value, StringComparison.Ordinal))
                    return;

                _nomeTipoFrete = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Delivery time entered on step 3. OnPropertyChanged sets it to 0 when SemPrazoEntrega is
        /// turned on.
        /// </summary>
        private int _prazoEntrega;
        public int PrazoEntrega
        {
            get
            {
                return _prazoEntrega;
            }
            set
            {
                if (_prazoEntrega == value)
                    return;

                _prazoEntrega = value;
                OnPropertyChanged();
            }
        }

        private bool _semPrazoEntrega;
        public bool SemPrazoEntrega
        {
            get
            {
                return _semPrazoEntrega;
            }
            set
            {
                if (_semPrazoEntrega == value)
                    return;

                _semPrazoEntrega = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Price entered on step 4. OnPropertyChanged sets it to 0 when FreteGratis is turned on.
        /// </summary>
        private decimal _valor;
        public decimal Valor
        {
            get
            {
                return _valor;
            }
            set
            {
                if (decimal.Equals(_valor, value))
                    return;

                _valor = value;
                OnPropertyChanged();
            }
        }

        private bool _freteGratis;
        public bool FreteGratis
        {
            get
            {
                return _freteGratis;
            }
            set
            {
                if (_freteGratis == value)
                    return;

                _freteGratis = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<RegiaoFrete> _regioesFrete = new ObservableCollection<RegiaoFrete>();
        public ObservableCollection<RegiaoFrete> RegioesFrete
        {
            get
            {
                return _regioesFrete;
            }
            set
            {
                if (Equals(RegioesFrete, value))
                    return;

                _regioesFrete = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<Estado> _estados = new ObservableCollection<Estado>();
        public ObservableCollection<Estado> Estados
        {
            get
            {
                return _estados;
            }
            set
            {
                if (Equals(Estados, value))
                    return;

                _estados = value;
                OnPropertyChanged();
            }
        }

        private RegiaoFrete _regiaoFreteSelecionado;
        public RegiaoFrete RegiaoFreteSelecionado
        {
            get
            {
                return _regiaoFreteSelecionado;
            }
            set
            {
                if (Equals(_regiaoFreteSelecionado, value))
                    return;

                _regiaoFreteSelecionado = value;
                OnPropertyChanged();
            }
        }

        private Estado _estadoSelecionado;
        public Estado EstadoSelecionado
        {
            get
            {
                return _estadoSelecionado;
            }
            set
            {
                if (Equals(_estadoSelecionado, value))
                    return;

                _estadoSelecionado = value;
                OnPropertyChanged();
            }
        }

        private Cidade _cidade;
        public Cidade CidadeSelecionada
        {
            get
            {
                return _cidade;
            }
            set
            {
                if (Equals(_cidade, value))
                    return;

                _cidade = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Restores the state sent by the previous step and merges results from picker pages. Each
        /// key is applied only when present, so absent keys leave the current values untouched.
        /// Setting FreteGratis or SemPrazoEntrega here also triggers the zeroing in
        /// OnPropertyChanged.
        /// </summary>
        public override void NavigatedTo(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("cidades"))
            {
                Cidades = parameters.GetValue<ObservableCollection<Cidade>>("cidades");
            }

            if (parameters.ContainsKey("regiaofreteselecionado"))
            {
                RegiaoFreteSelecionado = parameters.GetValue<RegiaoFrete>("regiaofreteselecionado");
            }

            if (parameters.ContainsKey("firststep"))
            {
                FirstStep = parameters.GetValue<bool>("firststep");
            }

            if (parameters.ContainsKey("position"))
            {
                Position = parameters.GetValue<int>("position");
            }

            if (parameters.ContainsKey("nometipofrete"))
            {
                NomeTipoFrete = parameters.GetValue<string>("nometipofrete");
            }

            if (parameters.ContainsKey("prazoentrega"))
            {
                PrazoEntrega = parameters.GetValue<int>("prazoentrega");
            }

            if (parameters.ContainsKey("semprazoentrega"))
            {
                SemPrazoEntrega = parameters.GetValue<bool>("semprazoentrega");
            }

            if (parameters.ContainsKey("valor"))
            {
                Valor = parameters.GetValue<decimal>("valor");
            }

            if (parameters.ContainsKey("fretegratis"))
            {
                FreteGratis = parameters.GetValue<bool>("fretegratis");
            }

            // Captured before the parameter below overwrites EstadoSelecionado. Without it, the
            // state branch further down could not tell whether the picker returned a different
            // state.
            var estadoAnterior = EstadoSelecionado;

            if (parameters.ContainsKey("estadoselecionado"))
            {
                EstadoSelecionado = parameters.GetValue<Estado>("estadoselecionado");
            }

            // Picker results are merged only on a back navigation flagged for refresh. The
            // previous view model name decides which picker it was.
            if (parameters.GetNavigationMode() == NavigationMode.Back && parameters.GetIsRefreshList())
            {
                if (parameters.GetPreviousModelName() == "ViewModelFreteBuscaCidade")
                {
                    var cidade = parameters.GetValue<Cidade>("cidadeselecionada");
                    // Appends and re-sorts, as AdicionaCidade does.
                    Cidades.Add(cidade);
                    SortCidades();
                }

                if (parameters.GetPreviousModelName() == "ViewModelFreteBuscaTipoFretes")
                {
                    var regiaoFrete = parameters.GetValue<RegiaoFrete>("regiaoselecionada");
                    // A different region invalidates the state and the cities, so all dependent
                    // choices are cleared. Picking the same region keeps them.
                    if (RegiaoFreteSelecionado != regiaoFrete)
                    {
                        RegiaoFreteSelecionado = regiaoFrete;
                        ClearRegiaoEstadoCidade(ClearType.All);
                    }
                }

                if (parameters.GetPreviousModelName() == "ViewModelFreteBuscaEstado")
                {
                    var estado = parameters.GetValue<Estado>("estadoselecionado");
                    if (estadoAnterior != estado)
                    {
                        // Clears the city choice and list before assigning the new state, because
                        // ClearType.Estado leaves EstadoSelecionado alone. Example: with state X
                        // and three cities, picking state Y empties the list and sets Y, while
                        // picking X again keeps all three.
                        ClearRegiaoEstadoCidade(ClearType.Estado);
                        EstadoSelecionado = estado;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same flag rules as FreteLocal: FreteGratis on sets Valor to 0, and
        /// SemPrazoEntrega on sets PrazoEntrega to 0. The base notification runs first, so the flag
        /// change is raised before the dependent one.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(FreteGratis) && FreteGratis)
            {
                Valor = 0;
            }

            if (propertyName == nameof(SemPrazoEntrega) && SemPrazoEntrega)
            {
                PrazoEntrega = 0;
            }
        }

        /// <summary>
        /// Sets FirstStep false before reading it, so the next page receives false. The position
        /// sent is one ahead; for example, step 2 sends 3. All other fields are sent as they are,
        /// including the Cidades collection.
        /// </summary>
        private INavigationParameters GetNextParameters()
        {
            FirstStep = false;

            var parameters = new NavigationParameters()
            {
                {"firststep", FirstStep},
                {"position", Position + 1},
                {"nometipofrete", NomeTipoFrete},
                {"prazoentrega", PrazoEntrega},
                {"semprazoentrega", SemPrazoEntrega},
                {"valor", Valor},
                {"fretegratis", FreteGratis},
                {"regiaofreteselecionado", RegiaoFreteSelecionado},
                {"estadoselecionado", EstadoSelecionado},
                {"cidades", Cidades}
            };

            return parameters;
        }

        /// <summary>
        /// Validates the current step, then either opens the next step page or, on step 4, posts
        /// the new rule. CanRunCommand stays false until the whole sequence, including the network
        /// call, has finished.
        /// </summary>
        private async void Proximo()
        {
            CanRunCommand = false;

            Func<System.Threading.Tasks.Task<bool>> validation = null;

            switch (Position)
            {
                case 1:
                    validation = async () => await ValidateStep1();
                    break;
                case 2:
                    validation = async () => await ValidateStep2();
                    break;
                case 3:
                    validation = async () => await ValidateStep3();
                    break;
                case 4:
                    validation = async () => await ValidateStep4();
                    break;
            }

            bool _valid = await validation();

            if (_valid && Position < 4)
            {
                // Example: Position 3 opens ViewFreteNovoStep4.
                string nextView = $"ViewFreteNovoStep{Position + 1}";

                await NavigationService.TryNavigateAsync(nextView, GetNextParameters());
            }

            // The last step opens no further page: it saves the rule built from this instance's fields.
            if (Position == 4 && _valid)
            {
                // The flags override the numbers here too. Free freight sends Valor 0 and no
                // delivery time sends Prazo 0, whatever was typed, and a missing state sends
                // IdEstado 0. The region id is cast straight to EFreteRegiao, and the city list
                // becomes a list of ids.
                var frete = new CriarFrete()
                {
                    Nome = NomeTipoFrete,
                    Regiao = (EFreteRegiao)RegiaoFreteSelecionado.Id,
                    Prazo = SemPrazoEntrega ? 0 : PrazoEntrega,
                    Valor = FreteGratis ? 0 : Valor,
                    IdEstado = EstadoSelecionado?.Id ?? 0,
                    IdCidades = new List<int>(Cidades.Select(c => c.Id))
                };

                Action<SyraBex.ApiAccess.ServiceResult<ServiceResponseResult<Frete>>> responseAction = (result) =>
                {
                };

                // Posts the new rule to the freight endpoint; a null result is treated below as a
                // failed save.
                ServiceResponseResult<Frete> response = await Post<ServiceResponseResult<Frete>>(SharedFunction.GetUrlApi(UrlApiBase.Frete, 1), "frete", frete, responseAction, true, 3, 15, nameof(ViewModelFreteNovo.Proximo), true);

                // A null response shows the retry alert. A response whose code is not Ok shows
                // nothing here and the wizard stays on step 4.
                if (response != null)
                {
                    if (response.Code == ServiceResponseCode.Ok)
                    {
                        // Goes back with a true result using the relative path shown, leaving the
                        // wizard.
                        await NavigationService.GoBackResultAsync(this, true, null, "../../../../");
                    }
                }
                else
                {
                    await AlertService.DisplayAlertAsync("Houve um problema ao salvar o novo frete.\r\n\r\nPor favor, tente novamente em alguns instantes.");
                }
            }

            CanRunCommand = true;
        }

        /// <summary>
        /// Step 1 only requires a name; the IsNullOrEmpty check rejects both null and empty text.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ValidateStep1()
        {
            if (NomeTipoFrete.IsNullOrEmpty())
            {
                await AlertService.DisplayAlertAsync("Você precisa informar um nome para a entrega!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// A region is always required. Region id 2 also requires a state, and id 3 requires at
        /// least one city; any other id needs nothing more.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ValidateStep2()
        {
            if (RegiaoFreteSelecionado == null)
            {
                await AlertService.DisplayAlertAsync("Você precisa selecionar um tipo de região!");
                return false;
            }

            if (RegiaoFreteSelecionado.Id == 2 && EstadoSelecionado == null)
            {
                await AlertService.DisplayAlertAsync("Você precisa selecionar um estado!");
                return false;
            }

            if (RegiaoFreteSelecionado.Id == 3 && !Cidades.Any())
            {
                await AlertService.DisplayAlertAsync("Você precisa incluir uma ou mais cidades na lista!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts either a delivery time other than 0 or the no-time flag; only the value 0 counts
        /// as missing.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ValidateStep3()
        {
            if (PrazoEntrega == 0 && !SemPrazoEntrega)
            {
                await AlertService.DisplayAlertAsync("Informe o prazo de entrega ou selecione a opção \"Sem prazo de entrega\".");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the same rule to the price. Example: Valor 0 with FreteGratis false shows the
        /// alert and returns false, which stops Proximo from posting.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ValidateStep4()
        {
            if (Valor == 0 && !FreteGratis)
            {
                await AlertService.DisplayAlertAsync("Informe o valor do frete ou selecione a opção \"Frete grátis\".");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does nothing; all state arrives through NavigatedTo.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
        }
    }
}
