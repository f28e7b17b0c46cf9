/*
 * A multi-select list page. Initialize takes a reference id, a title and an item sequence from
 * navigation parameters. Tapping an item flips its Selected flag on the item object itself.
 * SelectItems sends the whole sequence back with the id through GoBackResultAsync, so unselected
 * items are included too. Cancel navigates back without a result, and the page reports that the
 * hardware back button is not allowed.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using SyraBex.Models;
using SyraBex.Services;
using System.Threading.Tasks;

namespace SyraBex.ViewModels
{
    public class ViewModelSelectItems : BaseViewModel
    {
        public ICommand SelectItemCommand { get; }
        public ICommand SelectItemsCommand { get; }
        public ICommand CancelCommand { get; }
        private string m_Title;
        public string Title
        {
            get => m_Title; set
            {
                if (string.Equals(m_Title, value, StringComparison.Ordinal))
                    return;
                m_Title = value;
                OnPropertyChanged(nameof(Title));
            }
        }
        private int m_IdReferencia;
        public int IdReferencia
        {
            get => m_IdReferencia; set
            {
                if (m_IdReferencia == value)
                    return;
                m_IdReferencia = value;
                OnPropertyChanged(nameof(IdReferencia));
            }
        }
        private IEnumerable<ItemDescription> m_ItemsToSelect;
        public IEnumerable<ItemDescription> ItemsToSelect
        {
            get => m_ItemsToSelect; set
            {
                if (Equals(ItemsToSelect, value))
                    return;
                m_ItemsToSelect = value;
                OnPropertyChanged(nameof(ItemsToSelect));
            }
        }
        public ViewModelSelectItems(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
             : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            SelectItemsCommand = CreateCommandAsync(SelectItems);
            CancelCommand = CreateCommandAsync(Cancel);
            SelectItemCommand = CreateCommand<ItemDescription>(SelectItem);
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // Each key is optional. A missing key leaves the current value in place, which on a
            // fresh instance is 0, a null title or a null sequence.
            if (parameters.ContainsKey("idReferencia"))
            {
                IdReferencia = parameters.GetValue<int>("idReferencia");
            }
            if (parameters.ContainsKey("title"))
            {
                Title = parameters.GetValue<string>("title");
            }
            if (parameters.ContainsKey("itemsToSelect"))
            {
                ItemsToSelect = parameters.GetValue<IEnumerable<ItemDescription>>("itemsToSelect");
            }
        }
        /// <summary>
        /// Always answers false, so the page is meant to be left through CancelCommand or
        /// SelectItemsCommand and not with the hardware back key.
        /// </summary>
        public override bool CanHitHardwareBackButton()
        {
            return false;
        }

        private async Task Cancel()
        {
            // Unlike SelectItems, this passes no result parameters back to the previous page.
            await NavigationService.TryNavigateBackAsync();
        }

        private async Task SelectItems()
        {
            // The reference id goes back with the list so the receiver can tell which request
            // these selections answer.
            await NavigationService.GoBackResultAsync(this, true, ("idReferencia", IdReferencia),
                ("selectedItems", ItemsToSelect));
        }

        /// <summary>
        /// The toggle is applied to the item object itself, so tapping the same item twice restores
        /// its starting state. A null argument raises NullReferenceException.
        /// </summary>
        private void SelectItem(ItemDescription selectedItem)
        {
            selectedItem.Selected = !selectedItem.Selected;
        }
    }
}
