/*
 * Keeps a parent Expander sized to a bindable-layout StackLayout's content. After attaching, a
 * background task waits for the layout's ItemsSource and subscribes to its collection changes.
 * Each change walks up the element tree to the nearest Expander ancestor and forces it to
 * re-measure. Detaching unsubscribes and clears the stored layout.
 */
using System.Collections.Specialized;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace SyraBex.Behaviors
{
    public class StackLayoutBehavior : Behavior<StackLayout>
    {
        private StackLayout m_StackLayout;
        private INotifyCollectionChanged m_ObservableCollection;

        protected override void OnAttachedTo(StackLayout bindable)
        {
            base.OnAttachedTo(bindable);
            this.m_StackLayout = bindable;
            // The items source may not be set yet when the behavior attaches, so the task polls
            // until it is.
            Task.Factory.StartNew(() =>
            {
                while (m_ObservableCollection == null)
                {
                    m_ObservableCollection = (INotifyCollectionChanged)BindableLayout.GetItemsSource(m_StackLayout);
                }
                m_ObservableCollection.CollectionChanged += ObservableCollection_CollectionChanged;
            });
        }

        protected override void OnDetachingFrom(StackLayout bindable)
        {
            base.OnDetachingFrom(bindable);
            if (this.m_ObservableCollection != null)
                this.m_ObservableCollection.CollectionChanged -= this.ObservableCollection_CollectionChanged;
            this.m_StackLayout = null;
        }

        private void ObservableCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var expander = GetParentExpander(m_StackLayout);
            expander.ForceUpdateSize();
        }

        /// <summary>
        /// Recurses through Parent until it reaches an Expander, skipping any layouts in between.
        /// </summary>
        private Expander GetParentExpander(Element source)
        {
            if (!(source.Parent is Expander))
                return GetParentExpander(source.Parent);
            else
                return (Expander)source.Parent;
        }
    }
}
