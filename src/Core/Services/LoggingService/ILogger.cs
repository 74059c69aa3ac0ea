using System;

namespace SolriVo.Core.Services.LoggingService
{
    /// <summary>
    /// Writes the entries of the service's log.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Gets the path of the log file.
        /// </summary>
        /// <returns>The path the entries are written to, or null when there is none.</returns>
        string GetLoggerLocation();

        /// <summary>
        /// Logs an error.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="exception">The exception that caused the error, if any.</param>
        void LogError(string message, Exception exception = null);

        /// <summary>
        /// Logs an information.
        /// </summary>
        /// <param name="message">The message to log.</param>
        void LogInfo(string message);

        /// <summary>
        /// Logs a warning.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="exception">The exception that caused the warning, if any.</param>
        void LogWarning(string message, Exception exception = null);
    }
}
