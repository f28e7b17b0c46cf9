/*
 * Defines log severity levels and a logger for messages and exceptions, each optionally with
 * string key-value properties.
 */
using System;
using System.Collections.Generic;

namespace SyraBex.Services.LoggingService
{
    /// <summary>
    /// Implicit values run from Verbose = 0 up to Fatal = 5, with None = 6 last, so levels compare
    /// by severity as integers.
    /// </summary>
    public enum AppLogLevel
    {
        Verbose,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        None
    }

    public interface ILoggingService
    {
        void LogEvent(AppLogLevel level, string message);
        void LogEvent(AppLogLevel level, string message, Dictionary<string, string> dict);
        void LogException(Exception exception);
        void LogException(Exception exception, Dictionary<string, string> properties);
    }
}
