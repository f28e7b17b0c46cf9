/*
 * Adds two UI state flags to CliqueRetireEbox: whether the item is selected and whether an
 * operation on it is in progress. Each setter ignores unchanged values and notifies through the
 * inherited OnPropertyChanged so bindings refresh.
 */
using CalbeMex.Entities.CliqueRetire;
using SyraBex.Models;
using Xamarin.Forms;

namespace SyraBex.Models
{
    public class CliqueRetireEboxApp : CliqueRetireEbox
    {
        private bool isSelected;
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                if (this.isSelected == value)
                    return;

                this.isSelected = value;

                base.OnPropertyChanged(nameof(IsSelected));
            }
        }

        private bool isDoingSomeOperation;
        public bool IsDoingSomeOperation
        {
            get
            {
                return isDoingSomeOperation;
            }
            set
            {
                if (this.isDoingSomeOperation == value)
                    return;

                this.isDoingSomeOperation = value;

                base.OnPropertyChanged(nameof(IsDoingSomeOperation));
            }
        }
    }
}
