/*
 * Hooks an Entry's Completed event to OnEntryCompleted on the page reached through
 * Views.IPageEntry, and removes the handler on detach. The Entry must implement that interface, or
 * the cast yields null.
 */
using Xamarin.Forms;

namespace SyraBex.Behaviors
{
    public class EntryCompletedBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry entry)
        {
            base.OnAttachedTo(entry);

            entry.Completed += (entry as Views.IPageEntry).Page.OnEntryCompleted;
        }
        protected override void OnDetachingFrom(Entry entry)
        {
            base.OnDetachingFrom(entry);

            entry.Completed -= (entry as Views.IPageEntry).Page.OnEntryCompleted;
        }
    }
}
