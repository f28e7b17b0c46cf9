/*
 * Adds two things to a collection view: an item-tapped command run from SelectionChanged, and an
 * option, on by default, that clears the selection after each change. Clearing raises
 * SelectionChanged again with an empty selection. SelectedItem is then null, so that second pass
 * runs no command.
 */
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class CustomCollectionView  : CollectionView
    {
        public static readonly BindableProperty IsSelectedItemNullOnTappedProperty =
                       BindableProperty.Create(nameof(IsSelectedItemNullOnTapped), typeof(bool), typeof(CustomCollectionView), true, BindingMode.OneWay,
                           null, (bindable, oldValue, newValue) =>
                           {
                               (bindable as CustomCollectionView).IsSelectedItemNullOnTapped = (bool)newValue;
                           }, null, null);

        public CustomCollectionView()
        {
            this.SelectionChanged += CustomCollectionView_SelectionChanged;
        }

        public bool IsSelectedItemNullOnTapped
        {
            get { return (bool)GetValue(IsSelectedItemNullOnTappedProperty); }
            set
            {
                if (IsSelectedItemNullOnTapped == value)
                    return;

                SetValue(IsSelectedItemNullOnTappedProperty, value);
                OnPropertyChanged(nameof(IsSelectedItemNullOnTapped));
            }
        }

        private void CustomCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // FirstOrDefault uses only the first item of the selection. CanExecute is checked
            // before the SelectedItem test, so the command may be asked about a null parameter
            // during the pass caused by clearing.
            if (e.CurrentSelection != null && ItemTappedCommand != null &&
                ItemTappedCommand.CanExecute(e.CurrentSelection.FirstOrDefault()))
            {
                if (SelectedItem != null)
                    ItemTappedCommand.Execute(e.CurrentSelection.FirstOrDefault());
            }

            // Setting null means the same item counts as a new selection when it is tapped again,
            // so the command fires on each tap.
            if (IsSelectedItemNullOnTapped) SelectedItem = null;
        }

        public static BindableProperty ItemTappedCommandProperty = BindableProperty.Create<CustomCollectionView, ICommand>(p => p.ItemTappedCommand, default(ICommand));

        public ICommand ItemTappedCommand
        {
            get { return (ICommand)GetValue(ItemTappedCommandProperty); }
            set
            {
                if (Equals(ItemTappedCommand, value))
                    return;

                SetValue(ItemTappedCommandProperty, value);
                OnPropertyChanged(nameof(ItemTappedCommand));
            }
        }
    }
}
