/*
 * Backs the customer registration and edit form. NavigatedTo loads a customer passed as
 * "CustomerForEdit". The bound commands validate CPF/CNPJ, email and state registration, fill the
 * address from a CEP through ViaCepService, and check whether the CPF/CNPJ already belongs to
 * another customer. SaveCustomer opens a loading popup and runs Validate. It then copies
 * MainObject into a fresh Cliente, posting it when IdCliente is 0 and putting it otherwise, and
 * navigates back with a list refresh request. Most async commands set CanExecuteCommand false
 * while they run and true afterwards, which disables the other commands that observe it.
 */
using Flurl.Http;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.ApiAccess;
using ClienteEntities.Entities;
using ClienteEntities.Filters;
using SyraBex.Core.Domain;
using SyraBex.Core.Domain.Common;
using SyraBex.Core.Domain.Util;
using SyraBex.Services;
using Xamarin.Forms;
using static SyraBex.SharedFunction;
using Prism.Commands;
using Newtonsoft.Json;

namespace SyraBex.ViewModels
{
    public class ViewModelClienteCadastro : BaseViewModel
    {
        /// <summary>
        /// Starts with an empty Cliente so the form's bindings have an object before any navigation
        /// parameter arrives.
        /// </summary>
        private Cliente mainObject = new Cliente();

        public ICommand FindAddressCommand { get; }
        public ICommand SaveCustomerCommand { get; }
        public ICommand VerifyCPFCNPJFieldCommand { get; }
        public ICommand ValidateEmailCommand { get; }
        public ICommand ValidateInscricaoEstadualCommand { get; }
        public ICommand CPFCNPJChangedCommand { get; }

        public Cliente MainObject
        {
            get => mainObject;
            set
            {
                if (Equals(mainObject, value))
                    return;
                mainObject = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set by CPFCNPJChanged to true only when MainObject.IsLegalPerson() is false, which is
        /// also the only case where Validate checks the state registration.
        /// </summary>
        private bool showInscricaoEstadual;
        public bool ShowInscricaoEstadual
        {
            get => showInscricaoEstadual;
            set
            {
                if (showInscricaoEstadual == value)
                    return;
                showInscricaoEstadual = value;
                OnPropertyChanged();
            }
        }

        public ViewModelClienteCadastro(
            INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // These commands observe CanExecuteCommand, so a running command that sets it false
            // disables the rest. CPFCNPJChangedCommand observes CanExecute instead, so it does not
            // follow CanExecuteCommand.
            SaveCustomerCommand = new DelegateCommand(async () => await SaveCustomer()).ObservesCanExecute(() => CanExecuteCommand);
            FindAddressCommand = new DelegateCommand(async () => await FindAddress()).ObservesCanExecute(() => CanExecuteCommand);
            VerifyCPFCNPJFieldCommand = new DelegateCommand(async () => await VerifyCPFCNPJField()).ObservesCanExecute(() => CanExecuteCommand);
            ValidateEmailCommand = new DelegateCommand(async () => await ValidateEmail()).ObservesCanExecute(() => CanExecuteCommand);
            ValidateInscricaoEstadualCommand = new DelegateCommand(async () => await ValidateInscricaoEstadual()).ObservesCanExecute(() => CanExecuteCommand);
            CPFCNPJChangedCommand = new DelegateCommand(CPFCNPJChanged).ObservesCanExecute(() => CanExecute);
        }

        public override void Initialize(INavigationParameters parameters) { }

        public override void NavigatedTo(INavigationParameters parameters)
        {
            // When the parameter is null, the current MainObject is kept, so a new-customer flow
            // keeps the blank object created with the field.
            MainObject = parameters["CustomerForEdit"] != null ? (Cliente)parameters["CustomerForEdit"] : MainObject;
        }

        /// <summary>
        /// An empty or whitespace-only value is valid because the value is trimmed before the
        /// emptiness check. When IsLegalPerson() is true the value is checked as a CPF, otherwise
        /// as a CNPJ, and a failure shows an alert. This method does not touch CanExecuteCommand;
        /// its callers do.
        /// </summary>
        private async Task<bool> ValidateCPFCNPJ()
        {
            bool valid = true;

            string cpfCnpj = MainObject.CNPJCPF?.Trim();

            if (!string.IsNullOrEmpty(cpfCnpj))
            {
                if (MainObject.IsLegalPerson())
                {
                    valid = Util.ValidaCPF(cpfCnpj);

                    if (!valid)
                    {
                        await AlertService.DisplayAlertAsync("CPF Inválido.");
                    }
                }
                else
                {
                    valid = Util.ValidaCNPJ(cpfCnpj);

                    if (!valid)
                    {
                        await AlertService.DisplayAlertAsync("CNPJ Inválido.");
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// An empty email counts as valid. Otherwise the MailAddress constructor serves only as a
        /// syntax check, and its FormatException becomes an alert and a false result.
        /// </summary>
        private async Task<bool> ValidateEmail()
        {
            CanExecuteCommand = false;

            bool isValid = true;

            var email = MainObject.Email;

            if (!string.IsNullOrEmpty(email))
            {
                try
                {
                    new MailAddress(email);
                }
                catch (FormatException)
                {
                    await AlertService.DisplayAlertAsync("Email inválido.");

                    isValid = false;
                }
            }

            CanExecuteCommand = true;

            return isValid;
        }

        private async Task<bool> ValidateInscricaoEstadual()
        {
            try
            {
                CanExecuteCommand = false;

                // Passes when the value is empty or InscricaoEstadual.TryParse accepts it. The
                // catch below turns a FormatException into the same alert and result.
                if (!(MainObject.InscricaoEstadual.IsNullOrEmpty() || InscricaoEstadual.TryParse(MainObject.InscricaoEstadual, out _)))
                {
                    await AlertService.DisplayAlertAsync("Inscrição Estadual inválida.");

                    CanExecuteCommand = true;

                    return false;
                }

                CanExecuteCommand = true;

                return true;
            }
            catch (FormatException)
            {
                await AlertService.DisplayAlertAsync("Inscrição Estadual inválida.");

                CanExecuteCommand = true;

                return false;
            }
        }

        /// <summary>
        /// The name and phone checks form an else-if chain that alerts at most once. Each later
        /// check runs only while isValid is still true, so a single failing rule produces one alert
        /// and stops the chain.
        /// </summary>
        private async Task<bool> Validate()
        {
            bool isValid = true;

            if (string.IsNullOrEmpty(MainObject.NomeCompleto))
            {
                await AlertService.DisplayAlertAsync("Informe o nome do cliente.");
                isValid = false;
            }
            else if (string.IsNullOrEmpty(MainObject.Telefone))
            {
                await AlertService.DisplayAlertAsync("Informe um número de celular com DDD.");
                isValid = false;
            }
            else if (MainObject.Telefone.Length != 14 && MainObject.Telefone.Length != 15)
            {
                await AlertService.DisplayAlertAsync("Informe um número de celular com DDD.");
                isValid = false;
            }
            else if (MainObject.NomeCompleto != null && MainObject.NomeCompleto.Split(' ').Length <= 1)
            {
                await AlertService.DisplayAlertAsync("É necessário que você forneça o nome e sobrenome.");
                isValid = false;
            }

            if (!MainObject.IsLegalPerson())
            {
                // State registration is validated only when IsLegalPerson() is false, matching the
                // field's visibility.
                isValid = isValid ? await ValidateInscricaoEstadual() : false;
            }

            isValid = isValid ? await ValidateCPFCNPJ() : false;
            // ValidateEmail sets CanExecuteCommand back to true on exit, which is why SaveCustomer
            // disables commands only after Validate returns.
            isValid = isValid ? await ValidateEmail() : false;

            return isValid;
        }

        /// <summary>
        /// Looks up an existing customer only after the CPF/CNPJ passes validation. Any exception
        /// is swallowed, and the finally block always re-enables the commands.
        /// </summary>
        private async Task VerifyCPFCNPJField()
        {
            try
            {
                CanExecuteCommand = false;

                if (await ValidateCPFCNPJ())
                {
                    await FindCustomerDataBYCPFCNPJ();
                }
            }
            catch (Exception) { }
            finally { CanExecuteCommand = true; }
        }

        private void CPFCNPJChanged()
        {
            ShowInscricaoEstadual = !MainObject.IsLegalPerson();
        }

        /// <summary>
        /// Only a 9-character CEP such as "01310-100" is looked up; the dash is removed before the
        /// request, giving "01310100". The early returns happen before CanExecuteCommand is
        /// changed.
        /// </summary>
        private async Task FindAddress()
        {
            var cep = MainObject.CEP;

            if (string.IsNullOrEmpty(cep))
                return;

            if (cep.Length != 9)
                return;

            try
            {
                CanExecuteCommand = false;

                // Called by Get when the request fails, so the user sees the same notice as for an
                // exception.
                void errorAction(ServiceResult<Services.ViaCepService> ret) => SnackBarService.Notify("Não foi possível encontrar o cep.");

                var response = await Get<Services.ViaCepService>(Services.ViaCepService.wsaddress_base, Services.ViaCepService.wsaddress_method(cep.Replace("-", "")), errorAction, false, retryCount: 3, secondsTimeout: 15, callerMemberName: "FindAddress");
                if (response != null)
                {
                    // Street and district are overwritten only when the response has a street.
                    // Otherwise the typed values are kept, while city and state are always
                    // overwritten from a non-null response.
                    if (!string.IsNullOrEmpty(response.logradouro))
                    {
                        MainObject.Endereco = response.logradouro;
                        MainObject.Bairro = response.bairro;
                    }

                    MainObject.Cidade = response.localidade;
                    MainObject.Estado = response.uf;
                }

            }
            catch (Exception)
            {
                SnackBarService.Notify("Não foi possível encontrar o cep.");
            }
            finally { CanExecuteCommand = true; }
        }

        /// <summary>
        /// Strips the CPF/CNPJ with ClearNumber and fetches "cliente/cpf/{digits}". A match with a
        /// different IdCliente asks the user whether to view that record. Confirming copies its
        /// fields into the current MainObject, and declining replaces the whole form with a blank
        /// Cliente. Request errors are swallowed.
        /// </summary>
        private async Task FindCustomerDataBYCPFCNPJ()
        {
            string cnpjcpf = string.IsNullOrEmpty(MainObject?.CNPJCPF) ? null : MainObject.CNPJCPF.ClearNumber();

            if (!string.IsNullOrEmpty(cnpjcpf))
            {
                try
                {
                    var cliente = await this.Get<Cliente>(GetUrlApi(UrlApiBase.Cliente, 3), $"cliente/cpf/{cnpjcpf}", retryCount: 3, secondsTimeout: 15, callerMemberName: "FindCustomerDataBYCPFCNPJ");

                    if (cliente != null && cliente.IdCliente != MainObject.IdCliente)
                    {
                        var isConfirmed = await AlertService.DisplayQuestionAsync("Este CPF ou CNPJ já existe. Deseja visualizar o cadastro?");

                        if (isConfirmed)
                        {
                           MainObject.NomeCompleto = cliente.NomeCompleto;
                            MainObject.Telefone = cliente.Telefone;
                            MainObject.CNPJCPF = cliente.CNPJCPF;
                            MainObject.Email = cliente.Email;
                            MainObject.Endereco = cliente.Endereco;
                            MainObject.Numero = cliente.Numero;
                            MainObject.Complemento = cliente.Complemento;
                            MainObject.Bairro = cliente.Bairro;
                            MainObject.Estado = cliente.Estado;
                            MainObject.Cidade = cliente.Cidade;
                            MainObject.CEP = cliente.CEP;
                            // Copying IdCliente makes a later SaveCustomer take the update (PUT)
                            // path for the found customer instead of creating a duplicate.
                            MainObject.IdCliente = cliente.IdCliente;
                            MainObject.InscricaoEstadual = cliente.InscricaoEstadual;
                            MainObject.DataNascimento = cliente.DataNascimento;
                        }
                        else
                        {
                            // Clears every field, including the CPF/CNPJ just typed.
                            MainObject = new Cliente();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private async Task SaveCustomer()
        {
            try
            {
                // The loading popup opens first, and every exit path, including the catch, clears
                // the popup stack to close it.
                await NavigationService.NavigateAsync("ViewLoading");

                if (!await Validate())
                {
                    await NavigationService.TryClearPopupStackAsync();

                    return;
                }

                CanExecuteCommand = false;

                // Builds a separate request object. Empty strings become null, and CEP, CPF/CNPJ
                // and phone go through ClearNumber. Both Nome and NomeCompleto take NomeCompleto,
                // and IdVendedorUsuario comes from the logged-in Usuario.
                var cliente = new Cliente
                {
                    Nome = MainObject.NomeCompleto,
                    Bairro = MainObject.Bairro.IsNullOrEmpty() ? null : MainObject.Bairro,
                    CEP = MainObject.CEP.IsNullOrEmpty() ? null : MainObject.CEP.ClearNumber(),
                    Cidade = MainObject.Cidade.IsNullOrEmpty() ? null : MainObject.Cidade,
                    CNPJCPF = MainObject.CNPJCPF.IsNullOrEmpty() ? null : MainObject.CNPJCPF.ClearNumber(),
                    Complemento = MainObject.Complemento.IsNullOrEmpty() ? null : MainObject.Complemento,
                    DataNascimento = MainObject.DataNascimento,
                    Email = MainObject.Email.IsNullOrEmpty() ? null : MainObject.Email,
                    Endereco = MainObject.Endereco.IsNullOrEmpty() ? null : MainObject.Endereco,
                    Estado = MainObject.Estado.IsNullOrEmpty() ? null : MainObject.Estado,
                    IdCliente = MainObject.IdCliente,
                    IdVendedorUsuario = Usuario.IdVendedorUsuario,
                    NomeCompleto = MainObject.NomeCompleto,
                    Numero = MainObject.Numero.IsNullOrEmpty() ? null : MainObject.Numero,
                    Telefone = MainObject.Telefone?.ClearNumber()
                };

                // The state registration is set only when a CPF/CNPJ is present. When
                // IsLegalPerson() is true it is sent as an empty string; otherwise it is the typed
                // value, or an empty string when that is empty.
                if (!cliente.CNPJCPF.IsNullOrEmpty())
                {
                    cliente.InscricaoEstadual = MainObject.IsLegalPerson() ? string.Empty : MainObject.InscricaoEstadual.IsNullOrEmpty() ? string.Empty : MainObject.InscricaoEstadual;
                }

                // An IdCliente of 0 means a new customer. The POST returns the new id, which is
                // stored in MainObject, and a result of 0 is treated as failure below.
                if (cliente.IdCliente == 0)
                {
                    void errorAction(ServiceResult<int> result)
                    {
                        var err = JsonConvert.DeserializeObject(result.StatusMessage);
                        SnackBarService.Notify("Houve um problema ao cadastrar o cliente. Por favor, tente novamente em alguns instantes.");
                        NavigationService.TryClearPopupStackAsync();
                    }

                    var body = JsonConvert.SerializeObject(cliente);

                    MainObject.IdCliente = await this.Post<int>(GetUrlApi(UrlApiBase.Cliente, 3), $"cliente/completo", cliente, errorAction, retryCount: 3, secondsTimeout: 15, callerMemberName: "SaveCustomer");

                    if (MainObject.IdCliente == 0)
                    {
                        SnackBarService.Notify("Houve um problema ao cadastrar o cliente. Por favor, tente novamente em alguns instantes.");
                        await NavigationService.TryClearPopupStackAsync();
                        return;
                    }
                }
                else
                {
                    // Updates an existing customer. Put reports success as a bool, and false keeps
                    // the user on the form with a notice.
                    var retorno = await Put(GetUrlApi(UrlApiBase.Cliente, 3), $"cliente/completo", cliente, retryCount: 3, secondsTimeout: 15, callerMemberName: "SaveCustomer");
                    if (!retorno)
                    {
                        SnackBarService.Notify("Houve um problema ao alterar o cliente. Por favor, tente novamente em alguns instantes.");
                        await NavigationService.TryClearPopupStackAsync();
                        return;
                    }
                }

                cliente = null;

                await NavigationService.TryClearPopupStackAsync();

                // Returns with an empty filter and RefreshList set to true, the same keys
                // ViewModelClienteFiltro sends, so the previous page reloads its list unfiltered.
                var paramFilter = new ClienteFiltroV2();
                var parametros = new NavigationParameters
                {
                    { "filtro", paramFilter },
                    {"RefreshList", true }
                };
                await NavigationService.TryNavigateBackAsync(parametros);
            }
            catch (Exception)
            {
                await NavigationService.TryClearPopupStackAsync();
            }
            finally
            {
                CanExecuteCommand = true;
            }
        }
    }
}
