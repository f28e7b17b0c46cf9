/*
 * Backs a question page. Initialize reads the origin and the text to show from the navigation
 * parameters. The accept command goes back and returns that same origin, so the caller can tell
 * from the "origem" value which question was accepted.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelDialogQuestion : BaseViewModel
    {
        private string _origem;
        private string _texto;
        private ICommand _aceiteCommand;

        public ViewModelDialogQuestion(INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService)
            : base(navigationService,
                alertService,
                dialogService,
                eventAggregator,
                snackBarService,
                pushWooshService)
        {
            AceiteCommand = new DelegateCommand(async () => await Aceite());
        }

        public string Origem
        {
            get => _origem;
            set
            {
                // Ordinal comparison skips the notification when the new string is identical,
                // including when null is replaced by null.
                if (string.Equals(_origem, value, System.StringComparison.Ordinal))
                    return;

                _origem = value;

                OnPropertyChanged(nameof(Origem));
            }
        }
        
        public string Texto
        {
            get => _texto;
            set
            {
                if (string.Equals(_texto, value, System.StringComparison.Ordinal))
                    return;

                _texto = value;

                OnPropertyChanged(nameof(Texto));
            }
        }
        
        public ICommand AceiteCommand
        {
            get => _aceiteCommand;
            set
            {
                // AceiteCommand is set once in the constructor, but the setter still raises a
                // notification if the command is replaced later.
                if (Equals(_aceiteCommand, value)) 
                    return;
                _aceiteCommand = value;
                OnPropertyChanged(nameof(AceiteCommand));
            }
        }

        private async Task Aceite()
        {
            var parameters = new NavigationParameters
            {
                { "origem", Origem }
            };
            // The origin read in Initialize goes back under the same "origem" key it arrived with.
            await NavigationService.GoBackResultAsync(this, false, parameters);
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // The text to show arrives under the key "label".
            Origem = parameters.GetValue<string>("origem");
            Texto = parameters.GetValue<string>("label");
        }
    }
}
