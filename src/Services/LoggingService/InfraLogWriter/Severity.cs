using System;

namespace SolriVo.Host64.Services.LoggingService.InfraLogWriter
{
    /// <summary>
    /// Assigns a level of importance to the entry that should be logged.
    /// </summary>
    [Flags]
    public enum Severity
    {
        /// <summary>
        /// Simple notice of an event
        /// </summary>
        Informational = 1,
        /// <summary>
        /// Warning that potential exception or bug can occur
        /// </summary>
        Warning = 2,
        /// <summary>
        /// Exception
        /// </summary>
        Error = 4,
        /// <summary>
        /// Serious exception
        /// </summary>
        Fatal = 8
    }
}
