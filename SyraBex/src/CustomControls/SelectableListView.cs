/*
 * A cached list view that scrolls to a matching item when the bindable ScrollToItem changes, and
 * exposes IsScrolling as a two-way flag a view model can watch. SetScrollToItem raises the flag,
 * and each Scrolled event clears it after its own delay, both queued on the main thread.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class SelectableListView :CachedListView
    {
        public SelectableListView()
        {
            this.Scrolled += SelectableListView_Scrolled;
        }
        public bool IsScrolling
        {
            get
            {
                return (bool)GetValue(IsScrollingProperty);
            }
            set
            {
                if (IsScrolling == value)
                {
                    return;
                }
                SetValue(IsScrollingProperty, value);
                OnPropertyChanged(nameof(IsScrolling));
            }
        }
        internal void SetScrollToItem(Object value)
        {
            // IsScrolling turns true before the null checks, so a null ItemsSource or value leaves
            // it set with no scroll to clear it. After a one-second pause, each item equal to
            // value gets an animated scroll to center.
            Device.BeginInvokeOnMainThread(async () =>
            {
                IsScrolling = true;
                if (ItemsSource == null)
                {
                    return;
                }

                if (value == null)
                {
                    return;
                }

                await Task.Delay(1000);
                foreach (var item in ItemsSource)
                {
                    if (item.Equals(value))
                    {
                        this.ScrollTo(item, ScrollToPosition.Center, true);
                    }
                }
            });
        }
        void SelectableListView_Scrolled(object sender, ScrolledEventArgs e)
        {
            
            // Each event queues its own reset, so events at 0 s and 1.5 s clear the flag at 2 s
            // and 3.5 s, and it can read false while scrolling continues.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(2000);
                IsScrolling = false;
            });
        }
        /// <summary>
        /// The callback assigns the value already stored, so the setter's equality check returns at
        /// once and no loop forms.
        /// </summary>
        public static readonly BindableProperty IsScrollingProperty =
        BindableProperty.Create("IsScrolling", typeof(bool), typeof(SelectableListView), false, BindingMode.TwoWay, null, (bindable, oldValue, newValue) =>
        {
            (bindable as SelectableListView)!.IsScrolling = (bool)newValue;
        });
        /// <summary>
        /// Setting ScrollToItem to the value it already holds raises no change, so no scroll is
        /// started for it.
        /// </summary>
        public static readonly BindableProperty ScrollToItemProperty =
        BindableProperty.Create("ScrollToItem", typeof(Object), typeof(SelectableListView), null, BindingMode.TwoWay, null, (bindable, oldValue, newValue) =>
        {
            (bindable as SelectableListView)!.ScrollToItem = newValue;
            (bindable as SelectableListView)!.SetScrollToItem((bindable as SelectableListView)!.ScrollToItem);
        });
        public Object ScrollToItem
        {
            get
            {
                return GetValue(ScrollToItemProperty);
            }
            set
            {
                if (Object.Equals(ScrollToItem, value))
                {
                    return;
                }
                SetValue(ScrollToItemProperty, value);
                OnPropertyChanged(nameof(ScrollToItem));
            }
        }
    }
}
