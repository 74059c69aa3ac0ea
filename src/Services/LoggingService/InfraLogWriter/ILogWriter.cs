using System;

namespace SolriVo.Host64.Services.LoggingService.InfraLogWriter
{
    /// <summary>
    /// Describes the generic Interface action of all implemented ILogWriter components
    /// </summary>
    public interface ILogWriter : IDisposable
    {
        /// <summary>
        /// Writes a new entry to the log
        /// <param name="message">The message to log.</param>
        /// <param name="originator">The name who generated the entry.</param>
        /// <param name="severity">The severity of the entry.</param>
        /// <param name="category">The category/-ies of the entry.</param>
        /// </summary>
        void Write(string message, string originator, Severity severity, Category category);
    }
}
