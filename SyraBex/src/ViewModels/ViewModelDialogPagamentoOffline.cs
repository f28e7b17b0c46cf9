/*
 * Dialog model that receives an offline payment under "pagamento" when it opens. On save, it
 * closes with that same object under the same key.
 */
using System.Windows.Input;
using Prism.Commands;
using Prism.Services;
using Prism.Services.Dialogs;
using PagamentoEntities.Entities.PagamentoOffline;

namespace SyraBex.ViewModels
{
    public class ViewModelDialogPagamentoOffline : BaseDialogModel
    {
        private GatewayPagOffline _pagamento;

        public ViewModelDialogPagamentoOffline()
        {
            // ObservesProperty raises CanExecuteChanged on the command each time CanRunCommand
            // changes.
            SalvaPagamentoCommand = new DelegateCommand(SalvaPagamento)
                .ObservesProperty(() => CanRunCommand);
        }

        public ICommand SalvaPagamentoCommand { get; }

        private void SalvaPagamento()
        {
            // CanRunCommand is cleared during the close request and restored right after, all
            // within this one synchronous call.
            CanRunCommand = false;
            
            var parameters = new DialogParameters
            {
                { "pagamento", Pagamento }
            };
            OnRequestClose(parameters);
            
            CanRunCommand = true;
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            // The base handler runs before the payment is read from the parameters.
            base.OnDialogOpened(parameters);
                
            Pagamento = parameters.GetValue<GatewayPagOffline>("pagamento");
        }

        public GatewayPagOffline Pagamento
        {
            get => _pagamento;
            set
            {
                if (Equals(Pagamento, value)) return;
                _pagamento = value;
                OnPropertyChanged(nameof(Pagamento));
            }
        }
    }
}
