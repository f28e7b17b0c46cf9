/*
 * A scrolling list view: a ScrollView wraps a StackLayout, and BindableLayout fills that stack
 * with one view per item of ItemsSource, built from ItemTemplate. The stack's direction follows
 * the scroll orientation. Setting ScrollToEndIndex to a new value animates the last generated
 * child into view. Both bindable properties are two-way, and their change callbacks push new
 * values into the stack or trigger the scroll.
 */
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class ViewContainer : ScrollView
    {
        /// <summary>
        /// Holds the generated item views. BindableLayout is attached to this stack, not to the
        /// ScrollView itself.
        /// </summary>
        StackLayout m_MainStack;

        public ViewContainer()
        {
            m_MainStack = new StackLayout { Orientation = StackOrientation.Vertical };

            this.Orientation = ScrollOrientation.Vertical;
            this.Content = m_MainStack;
        }

        /// <summary>
        /// Does nothing when no items source is set or the stack has no children yet. Otherwise it
        /// makes the last child visible with animation.
        /// </summary>
        internal async Task SetScrollToEndIndex(int value)
        {
            if (this.ItemsSource == null)
                return;

            var lastItem = m_MainStack.Children.LastOrDefault();

            if (lastItem == null)
                return;

            await ScrollToAsync(lastItem, ScrollToPosition.MakeVisible, true);
        }

        public int ScrollToEndIndex
        {
            get => (int)GetValue(ScrollToEndIndexProperty);
            set
            {
                // The change callback writes the same value back through this setter, so this
                // check ends that write-back instead of letting it loop.
                if (ScrollToEndIndex == value)
                    return;

                SetValue(ScrollToEndIndexProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Find out if the orientation of the scrollview is horizontal or vertical
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Keeps the stack laid out along the axis the view scrolls on.
            if (propertyName == "Orientation")
            {
                if (this.Orientation == ScrollOrientation.Horizontal)
                    m_MainStack.Orientation = StackOrientation.Horizontal;
                else
                    m_MainStack.Orientation = StackOrientation.Vertical;
            }
        }
        public DataTemplate ItemTemplate
        {
            // The template is stored on the inner stack, not in a bindable property of this view.
            get => BindableLayout.GetItemTemplate(m_MainStack);
            set
            {
                if (ItemTemplate != value)
                {
                    BindableLayout.SetItemTemplate(m_MainStack, value);
                    OnPropertyChanged();
                }
            }
        }

        internal void SetItemsSource(IEnumerable itemsSource) => BindableLayout.SetItemsSource(m_MainStack, itemsSource);


        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set
            {
                // This is the same early return as in ScrollToEndIndex, so the callback's
                // write-back stops here.
                if (Equals(ItemsSource, value))
                    return;

                SetValue(ItemsSourceProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty ScrollToEndIndexProperty = BindableProperty.Create(nameof(ScrollToEndIndex), typeof(int), typeof(ViewContainer), default(int), BindingMode.TwoWay, propertyChanged: async (bindable, oldValue, newValue) =>
        {
            var ctrl = bindable as ViewContainer;
            ctrl.ScrollToEndIndex = (int)newValue;

            await ctrl.SetScrollToEndIndex(ctrl.ScrollToEndIndex);
        });

        /// <summary>
        /// Each new collection is handed to the stack, which rebuilds its children from
        /// ItemTemplate.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ViewContainer), default(IEnumerable), BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            (bindable as ViewContainer).ItemsSource = (IEnumerable)newValue;
            (bindable as ViewContainer).SetItemsSource((bindable as ViewContainer).ItemsSource);
        });
    }
}
