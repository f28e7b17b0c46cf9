/*
 * Common view-model surface over Prism: navigation and dialog services, a busy flag, a model name
 * and a hardware back button check.
 */
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;

namespace SyraBex.ViewModels
{
    public interface IBaseViewModel
    {
        bool CanHitHardwareBackButton();

        INavigationService NavigationService { get; }
        IPageDialogService AlertService { get; }
        IDialogService DialogService { get; }

        bool IsBusy { get; set; }

        string ModelName { get; }
    }
}
