/*
 * Dialog model that closes with the order status the user picked and returns it under the key
 * "status".
 */
using System.Windows.Input;
using Prism.Commands;
using Prism.Services;
using Prism.Services.Dialogs;
using PedidoEntities;

namespace SyraBex.ViewModels
{
    public class ViewModelDialogMudaStatusPedido : BaseDialogModel
    {
        private ICommand _defineStatusPedidoCommand;

        public ViewModelDialogMudaStatusPedido()
        {
            // The parameter type is nullable, so the command also accepts a null status and passes
            // it back unchanged.
            DefineStatusPedidoCommand = new DelegateCommand<StatusPedido?>(DefineStatusPedido);
        }

        public ICommand DefineStatusPedidoCommand
        {
            get => _defineStatusPedidoCommand;
            set
            {
                if (Equals(DefineStatusPedidoCommand, value))
                    return;

                _defineStatusPedidoCommand = value;

                OnPropertyChanged(nameof(DefineStatusPedidoCommand));
            }
        }

        private void DefineStatusPedido(StatusPedido? status)
        {
            var parameters = new DialogParameters
            {
                { "status", status }
            };

            // OnRequestClose closes the dialog with these parameters, so the caller receives
            // exactly the status the command was given.
            OnRequestClose(parameters);
        }
    }
}
