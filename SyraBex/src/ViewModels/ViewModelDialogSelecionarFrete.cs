/*
 * Dialog model for choosing one shipping option from a list passed in under "fretes", together
 * with the selectable shipping item it uses. Tapping an item marks it selected. The select command
 * returns the first selected item under "selected". If none is selected, it shows an alert and
 * leaves the dialog open. FreteSelecionavel adds Selected, Valor and Prazo with change
 * notification, and it zeroes Valor when the selection of a pickup option changes.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using CalbeMex.Entities.Fretes;
using Prism.Commands;
using Prism.Services;
using Prism.Services.Dialogs;

namespace SyraBex.ViewModels
{
    public class ViewModelDialogSelecionarFrete : BaseDialogModel
    {
        private ObservableCollection<FreteSelecionavel> _fretes;

        public ViewModelDialogSelecionarFrete(IPageDialogService alertService)
        {
            ToggleSelectCommand = new DelegateCommand<FreteSelecionavel>(ToggleSelect)
                .ObservesProperty(() => CanRunCommand);
            SelectCommand = new DelegateCommand(DoSelect)
                .ObservesProperty(() => CanRunCommand);
            AlertService = alertService;
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            // Without the key, Fretes keeps its previous value, which is null until a list has
            // been received.
            if (parameters.ContainsKey("fretes"))
                Fretes = parameters.GetValue<ObservableCollection<FreteSelecionavel>>("fretes");
        }

        private void ToggleSelect(FreteSelecionavel frete)
        {
            // This only sets true and never clears other items, so several can be selected at
            // once, and DoSelect then takes the first in list order. Example: in A, B, C, tapping
            // C and then A returns A.
            frete.Selected = true;
        }

        private async void DoSelect()
        {
            // CanRunCommand is cleared for the whole method, including while the alert is awaited,
            // and is restored in both branches.
            CanRunCommand = false;
            var freteSelecinado = Fretes?.FirstOrDefault(f => f.Selected);
            if (freteSelecinado != null)
            {
                var parameters = new DialogParameters{ { "selected", freteSelecinado } };
                OnRequestClose(parameters);
            }
            else
            {
                await AlertService.DisplayAlertAsync(
                    "Selecione precisa selecionar uma opção de frete!");
            }
            CanRunCommand = true;
        }

        public ICommand SelectCommand { get; }
        public ICommand ToggleSelectCommand { get; }

        public ObservableCollection<FreteSelecionavel> Fretes
        {
            get => _fretes;
            set
            {
                if (Equals(Fretes, value)) return;
                _fretes = value;
                OnPropertyChanged(nameof(Fretes));
            }
        }

        public IPageDialogService AlertService { get; }
    }

    public class FreteSelecionavel : Frete
    {
        private bool selected;
        private decimal valor;
        private int prazo;
        public bool Selected
        {
            get => selected;
            set
            {
                if (selected != value)
                {
                    selected = value;
                    OnPropertyChanged(nameof(Selected));
                    // Runs on any change of Selected, including deselection, and sets Valor to 0
                    // when the inherited Tipo is EFreteTipo.Retirada.
                    if (Tipo == EFreteTipo.Retirada) Valor = 0;
                }
            }
        }

        public decimal Valor
        {
            get => valor;
            set
            {
                // decimal.Equals compares by value, so 0 and 0.00 count as equal and raise no
                // notification.
                if (decimal.Equals(valor, value)) return;
                valor = value;
                OnPropertyChanged(nameof(Valor));
            }
        }

        public int Prazo
        {
            get => prazo;
            set
            {
                if (prazo == value) return;
                prazo = value;
                OnPropertyChanged(nameof(Prazo));
            }
        }
    }
}
