/*
 * Shows snackbar messages, optionally with an action label whose callback takes an object, for a
 * chosen duration that defaults to Short.
 */
using System;

namespace SyraBex.Services
{
    public interface ISnackBarService
    {
        void Notify(string message, SnackBarDuration duration = SnackBarDuration.Short);

        void Notify(string message, string action, Action<object> callback,
            SnackBarDuration duration = SnackBarDuration.Short);
    }

    /// <summary>
    /// Values are explicit, so casting to int yields 2, 4, 6 or 9999999 rather than the member
    /// index; the zero default value matches no named member.
    /// </summary>
    public enum SnackBarDuration
    {
        /// <summary>
        ///     Short
        /// </summary>
        Short = 2,

        /// <summary>
        ///     Middle
        /// </summary>
        Middle = 4,

        /// <summary>
        ///     Long
        /// </summary>
        Long = 6,

        /// <summary>
        ///     Forever
        /// </summary>
        Forever = 9999999
    }
}
