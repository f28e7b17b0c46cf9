/*
 * A month-and-year picker. The constructor builds twelve MonthSelectable entries numbered 1 to 12.
 * MonthTapped clears every entry, marks the tapped month and copies its number into CurrentMonth.
 * Previous and Next step CurrentYear and clamp it, with a floor of 2018 and a ceiling of 2050.
 * Initialize takes the starting month and year from parameters but marks no entry as selected. Ok
 * sends CurrentMonth, CurrentYear and a RefreshData flag back through TryNavigateBackAsync, while
 * Cancel goes back without parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Prism.Services.Dialogs;
using Prism.Commands;
using Prism.Services;
using Prism.Events;
using Prism.Navigation;
using SyraBex.Services;
using SyraBex.Models;
using SyraBex.CustomControls;
using System.Threading.Tasks;

namespace SyraBex.ViewModels
{
    public class ViewModelSelectMonthYear: BaseViewModel
    {
        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand PreviousCommand { get; }
        public ICommand NextCommand { get; }
        public ICommand MonthTappedCommand { get; }
        /// <summary>
        /// The backing list, filled once in the constructor and exposed through the m_MonthButtons
        /// property.
        /// </summary>
        private List<MonthSelectable> _m_MonthButtons = new List<MonthSelectable>();
        private int m_CurrentMonth;
        public int CurrentMonth
        {
            get => m_CurrentMonth;
            set
            {
                if (m_CurrentMonth == value)
                    return;

                m_CurrentMonth = value;
                OnPropertyChanged(nameof(CurrentMonth));
            }
        }

        private int m_CurrentYear;
        public int CurrentYear
        {
            get => m_CurrentYear;
            set
            {
                if (m_CurrentYear == value)
                    return;

                m_CurrentYear = value;
                OnPropertyChanged(nameof(CurrentYear));
            }
        }
        /// <summary>
        /// The constructor's Add calls change this list in place and raise no notice; the setter
        /// notifies only when a different list object is assigned.
        /// </summary>
        public List<MonthSelectable> m_MonthButtons
        {
            get => _m_MonthButtons;
            set
            {
                if (Equals(m_MonthButtons, value))
                    return;

                _m_MonthButtons = value;
                OnPropertyChanged(nameof(m_MonthButtons));
            }
        }
        public ViewModelSelectMonthYear(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
             :base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            OkCommand = CreateCommandAsync(Ok);
            CancelCommand = CreateCommandAsync(Cancel);
            PreviousCommand = CreateCommandAsync(Previous);
            NextCommand = CreateCommandAsync(Next);
            // Built as DelegateCommand<object> because the command parameter is the tapped
            // control, which MonthTapped casts to MonthButton.
            MonthTappedCommand = new DelegateCommand<object>(async (mb) => { await MonthTapped(mb); }) ;
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 1, Text = "Janeiro"});
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 2, Text = "Fevereiro" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 3, Text = "Março" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 4, Text = "Abril" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 5, Text = "Maio" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 6, Text = "Junho" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 7, Text = "Julho" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 8, Text = "Agosto" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 9, Text = "Setembro" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 10, Text = "Outubro" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 11, Text = "Novembro" });
            m_MonthButtons.Add(new MonthSelectable() { Selected = false, Month = 12, Text = "Dezembro" });
        }

        private async Task MonthTapped(object args)
        {
            // This is a direct cast, so an argument that is not a MonthButton throws
            // InvalidCastException.
            var _month = (MonthButton)args;
            // Every flag is cleared first so that only the tapped month stays selected.
            foreach (MonthSelectable m in m_MonthButtons)
            {
                m.Selected = false;
            }
            (m_MonthButtons.FirstOrDefault(m => m.Month == _month.Month)).Selected = true;
            // Tapping the button whose Month is 3 marks the entry with Month 3 and sets
            // CurrentMonth to 3.
            CurrentMonth = _month.Month;
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // The indexer yields null for a missing key, which becomes 0. A present value is
            // unboxed with (int), so it must have been stored as an int.
            int currentMonth = (parameters["CurrentMonth"] != null ? (int)parameters["CurrentMonth"] : 0);
            int currentYear = (parameters["CurrentYear"] != null ? (int)parameters["CurrentYear"] : 0);

            // Zero or negative values are ignored, so without parameters a fresh instance keeps
            // month 0 and year 0.
            if (currentMonth > 0)
            {
                CurrentMonth = currentMonth;
            }
            if (currentYear > 0)
            {
                CurrentYear = currentYear;
            }
        }
        private async Task Previous()
        {
            // The year change runs on the calling UI thread, so the property change is raised on the
            // UI thread.
            --CurrentYear;
            // The decrement raises a notice first, and the clamp may then set the year back. For
            // example, 2018 becomes 2017 and then 2018 again, and from year 0 a single step back
            // gives 2018.
            if (CurrentYear <= 2018)
                CurrentYear = 2018;
            // Nothing is awaited here; Task.CompletedTask only keeps the async Task shape that the
            // other command methods share.
            await Task.CompletedTask;
        }
        private async Task Next()
        {
            ++CurrentYear;
            // The ceiling works the same way: 2050 becomes 2051 and then 2050 again. There is no
            // lower bound here, so Next from year 0 gives 1.
            if (CurrentYear > 2050)
                CurrentYear = 2050;
            await Task.CompletedTask;
        }
        private async Task Cancel()
        {
            // No parameters are passed, so the previous page receives no month, year or
            // RefreshData.
            await NavigationService.TryNavigateBackAsync();
        }

        private async Task Ok()
        {
            // The month and year keys match the ones Initialize reads, and RefreshData is always
            // true on this path.
            NavigationParameters navigationParameters = new NavigationParameters();
            navigationParameters.Add("CurrentMonth", CurrentMonth);
            navigationParameters.Add("CurrentYear", CurrentYear);
            navigationParameters.Add("RefreshData", true);

            await NavigationService.TryNavigateBackAsync(navigationParameters);
        }
    }
}
