using System;

namespace SolriVo.Core.Services.LoggingService
{
    /// <inheritdoc cref="ILoggingService" />
    public class LoggingService : ILoggingService
    {
        // Null until a provider is set; the entries made before are dropped.
        private ILogger provider;

        /// <inheritdoc />
        public void SetLoggingProvider(ILogger logger)
        {
            provider = logger;
        }

        /// <inheritdoc />
        public string GetLoggerLocation()
        {
            return provider?.GetLoggerLocation();
        }

        /// <inheritdoc />
        public void LogError(string message, Exception exception = null)
        {
            provider?.LogError(message, exception);
        }

        /// <inheritdoc />
        public void LogInfo(string message)
        {
            provider?.LogInfo(message);
        }

        /// <inheritdoc />
        public void LogWarning(string message, Exception exception = null)
        {
            provider?.LogWarning(message, exception);
        }
    }
}
