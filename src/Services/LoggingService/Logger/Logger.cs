/*
 * Routes logging calls to a single rolling file writer created from the given path. Each entry is
 * tagged with a fixed originator and every category bit, and its severity is set by the method
 * called. Error entries always go through the formatter, even without an exception; warnings do so
 * only when one is passed.
 */
using System;
using SolriVo.Core.Services.LoggingService;
using SolriVo.Host64.Services.LoggingService.InfraLogWriter;

namespace SolriVo.Host64.Services.LoggingService.Logger
{
    /// <inheritdoc cref="ILogger" />
    public class Logger : ILogger, IDisposable
    {
        private const string Originator = "SolriVo";

        private RollingFileWriter RollingFileWriter;

        /// <summary>
        ///     Initializes a new instance of the <see cref="Logger"/> class.
        /// </summary>
        /// <param name="logPath">The path to log information.</param>
        public Logger(string logPath)
        {
            RollingFileWriter = new RollingFileWriter(logPath);
        }
        
        /// <summary>
        /// Cleans up all resources this instance is using.
        /// </summary>
        public void Dispose()
        {
            RollingFileWriter?.Dispose();
        }

        /// <inheritdoc />
        public string GetLoggerLocation()
        {
            return RollingFileWriter.FileName;
        }

        /// <inheritdoc />
        public void LogError(string message, Exception exception = null)
        {
            // With a null exception, FormatMessage still adds the colon and two line breaks,
            // followed by an empty exception part.
            RollingFileWriter.Write(FormatMessage(message, exception), Originator, Severity.Error, Category.All);
        }

        /// <inheritdoc />
        public void LogInfo(string message)
        {
            RollingFileWriter.Write(message, Originator, Severity.Informational, Category.All);
        }

        /// <inheritdoc />
        public void LogWarning(string message, Exception exception = null)
        {
            var entry = exception == null ? message : FormatMessage(message, exception);
            RollingFileWriter.Write(entry, Originator, Severity.Warning, Category.All);
        }

        private string FormatMessage(string message, Exception exception)
        {
            var error = $"{message}: {Environment.NewLine}{Environment.NewLine} {exception}";

            // Walks the inner chain one level at a time. For example, A wrapping B wrapping C
            // yields A's text, then "InnerException:" with B, then "InnerException:" with C.
            while (exception?.InnerException != null)
            {
                error += $"{Environment.NewLine}{Environment.NewLine}InnerException: {exception.InnerException}";
                exception = exception.InnerException;
            }

            return error;
        }
    }
}
