namespace SolriVo.Core.Services.WcfHostService
{
    /// <summary>
    /// Hosts the SolriVo's WCF service.
    /// </summary>
    public interface IWcfHostService
    {
        /// <summary>
        /// Gets or sets the port the service is hosted at; it takes effect when the services are
        /// initialized.
        /// </summary>
        int Port { get; set; }

        /// <summary>
        /// Opens the host, so that the service listens.
        /// </summary>
        void Start();

        /// <summary>
        /// Closes the host.
        /// </summary>
        void Stop();
    }
}
