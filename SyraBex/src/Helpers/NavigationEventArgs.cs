/*
 * Immutable bundle that passes Prism navigation details (type, mode and parameters) to handlers of
 * an EventHandler-style event.
 */
using System;
using Prism.Navigation;

namespace SyraBex.Helpers
{
    public class NavigationEventArgs: EventArgs
    {
        /// <summary>
        /// previousModelName defaults to null, so handlers must allow for a missing previous model
        /// name.
        /// </summary>
        public NavigationEventArgs(NavigationType navitationType, NavigationMode navigationMode, INavigationParameters navigationParameters, string previousModelName = null)
        {
            NavigationType = navitationType;
            NavigationMode = navigationMode;
            NavigationParameters = navigationParameters;
            PreviousModelName = previousModelName;
        }

        public NavigationType NavigationType { get; }
        public NavigationMode NavigationMode { get; }
        public INavigationParameters NavigationParameters { get; }
        public string PreviousModelName { get; }
    }
}
