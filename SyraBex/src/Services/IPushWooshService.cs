/*
 * Wraps Pushwoosh: device hardware id, user email, and events raised when pushes arrive or open.
 */
using System;

namespace SyraBex.Services
{
    public interface IPushWooshService
    {
        string GetHwid();

        void SetEmail(string email);

        event EventHandler<PushOpenedEventArgs> PushOpened;

        event EventHandler<PushReceivedEventArgs> PushReceived;
    }
}
