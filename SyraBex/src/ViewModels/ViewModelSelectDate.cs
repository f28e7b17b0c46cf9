/*
 * A date-picker page view model. It starts on today's date and lets the caller override the date,
 * the label and a past-only mode through navigation parameters. It hands the choice back with
 * GoBackResultAsync: Ok passes true with the date name and selected date, and Cancel passes false
 * with no values. AllowSelect is computed from CurrentDate, so the CurrentDate setter raises
 * change notices for both properties.
 */
using System;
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
    public class ViewModelSelectDate : BaseViewModel
    {
        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }
        private string m_DateName;
        public string DateName
        {
            get => m_DateName; 
            set
            {
                // An ordinal comparison skips the notice when the text is unchanged, and null
                // compared with null also counts as equal.
                if (string.Equals(m_DateName, value, StringComparison.Ordinal))
                    return;
                m_DateName = value;
                OnPropertyChanged(nameof(DateName));
            }
        }
        private DateTime? m_CurrentDate;
        public DateTime? CurrentDate
        {
            get => m_CurrentDate;
            set
            {
                if (m_CurrentDate == value)
                    return;
                m_CurrentDate = value;
                // AllowSelect has no backing field, so it must be notified here on every
                // CurrentDate change, or bindings would keep a stale value.
                OnPropertyChanged(nameof(AllowSelect));
                OnPropertyChanged(nameof(CurrentDate));
            }
        }

        public bool AllowSelect => CurrentDate != null;
        private bool m_MakeOldDaysGrayed;
        public bool MakeOldDaysGrayed
        {
            get => m_MakeOldDaysGrayed; set
            {
                if (m_MakeOldDaysGrayed == value)
                    return;

                m_MakeOldDaysGrayed = value;
                OnPropertyChanged(nameof(MakeOldDaysGrayed));
            }
        }
        private bool m_OnlyPreviousDays;
        public bool OnlyPreviousDays
        {
            get => m_OnlyPreviousDays;
            set
            {
                if (m_OnlyPreviousDays == value)
                    return;

                m_OnlyPreviousDays = value;
                OnPropertyChanged(nameof(OnlyPreviousDays));
            }
        }
        public ViewModelSelectDate(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            OkCommand = CreateCommandAsync(Ok);
            CancelCommand = CreateCommandAsync(Cancel);
            // These are the defaults before Initialize runs: past days are shown grayed, and any
            // day can be chosen.
            MakeOldDaysGrayed = true;
            OnlyPreviousDays = false;
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // Today is only the fallback. A "currentDate" entry replaces it below, and if that
            // entry holds null, CurrentDate becomes null and AllowSelect turns false.
            CurrentDate = DateTime.Today;

            // Only the presence of the key is checked and its value is never read, so passing
            // "onlyPreviousDays" with false still turns on past-only mode and turns off graying.
            if (parameters.ContainsKey("onlyPreviousDays"))
            {
                MakeOldDaysGrayed = false;
                OnlyPreviousDays = true;
            }
            if(parameters.ContainsKey("dateName"))
            {
                DateName = parameters.GetValue<string>("dateName");
            }
            if(parameters.ContainsKey("currentDate"))
            {
                CurrentDate = parameters.GetValue<DateTime?>("currentDate");
            }
        }

        private async Task Cancel()
        {
            // Cancel reports false and sends no date values back.
            await NavigationService.GoBackResultAsync(this, false);
        }

        private async Task Ok()
        {
            // Both values are returned as they stand, and CurrentDate may be null here.
            await NavigationService.GoBackResultAsync(this, true, ("dateName", DateName),("selectedDate", CurrentDate));
        }
    }
}
