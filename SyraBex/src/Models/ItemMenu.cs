/*
 * Describes one menu entry: its text, icon, target page name, an optional action and an optional
 * badge condition.
 */
using System;

namespace SyraBex.Models
{
    public class ItemMenu
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
        public string TargetPageName { get; set; }
        public bool SplitLine { get; set; }
        public Action ActionExecute { get; set; }
        public string SubTitle { get; set; }
        public bool IsBookmark { get; set; }
        public Func<bool> ShowBadgeAction { get; set; }
        /// <summary>
        /// Is false when no delegate is set. Otherwise it calls the delegate on every read, so the
        /// result is never cached.
        /// </summary>
        public bool ShowBadge => ShowBadgeAction != null && ShowBadgeAction.Invoke();
    }
}
