using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// A ListView that recycles its cells, runs ItemTappedCommand with the tapped item, and scrolls
    /// to the item at ScrollToEndIndex when that index changes.
    /// </summary>
    public class CachedListView : ListView
    {
        public CachedListView() : base(ListViewCachingStrategy.RecycleElement)
        {
            ItemTapped += CachedListView_ItemTapped;
        }

        private void CachedListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (ItemTappedCommand != null && ItemTappedCommand.CanExecute(e.Item))
            {
                ItemTappedCommand.Execute(e.Item);
            }
        }

        public static readonly BindableProperty ItemTappedCommandProperty =
            BindableProperty.Create(nameof(ItemTappedCommand), typeof(ICommand), typeof(CachedListView), null);

        public ICommand ItemTappedCommand
        {
            get { return (ICommand)GetValue(ItemTappedCommandProperty); }
            set { SetValue(ItemTappedCommandProperty, value); }
        }

        public static readonly BindableProperty ScrollToEndIndexProperty =
            BindableProperty.Create(nameof(ScrollToEndIndex), typeof(int), typeof(CachedListView), 0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var lista = (CachedListView)bindable;
                    // Past the end or on an empty list there is nothing to scroll to.
                    var item = lista.ItemsSource?.Cast<object>().ElementAtOrDefault((int)newValue);
                    if (item != null)
                    {
                        lista.ScrollTo(item, ScrollToPosition.MakeVisible, true);
                    }
                });

        public int ScrollToEndIndex
        {
            get { return (int)GetValue(ScrollToEndIndexProperty); }
            set { SetValue(ScrollToEndIndexProperty, value); }
        }
    }
}
