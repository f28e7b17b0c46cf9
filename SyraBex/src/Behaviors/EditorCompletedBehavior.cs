/*
 * Hooks an Editor's Completed event to OnEntryCompleted on the page reached through
 * Views.IPageEntry, and removes the handler on detach. The Editor must implement that interface,
 * or the cast yields null.
 */
using Xamarin.Forms;

namespace SyraBex.Behaviors
{
    public class EditorCompletedBehavior : Behavior<Editor>
    {
        protected override void OnAttachedTo(Editor entry)
        {
            base.OnAttachedTo(entry);

            entry.Completed += (entry as Views.IPageEntry).Page.OnEntryCompleted;
        }
        protected override void OnDetachingFrom(Editor entry)
        {
            base.OnDetachingFrom(entry);

            entry.Completed -= (entry as Views.IPageEntry).Page.OnEntryCompleted;
        }
    }
}
