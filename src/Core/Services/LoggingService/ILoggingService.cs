namespace SolriVo.Core.Services.LoggingService
{
    /// <summary>
    /// The service that the SolriVo services log through; it passes each entry on to its provider.
    /// </summary>
    public interface ILoggingService : ILogger
    {
        /// <summary>
        /// Sets the logger that the entries are passed on to.
        /// </summary>
        /// <param name="logger">The logger that writes the entries.</param>
        void SetLoggingProvider(ILogger logger);
    }
}
