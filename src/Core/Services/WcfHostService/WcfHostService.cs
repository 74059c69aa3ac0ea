/*
 * Hosts SolriVoService over unsecured net.tcp on localhost at the configured Port.
 * SolriVos.InitializeServices calls Initialize, which reads Port, so Port must be set before that
 * call. Start and Stop both use the host that Initialize builds. A failure to open is logged with
 * the address and then rethrown to the caller.
 */
using System;
using System.ServiceModel;
using SolriVo.Core.Services.LoggingService;

namespace SolriVo.Core.Services.WcfHostService
{
    /// <inheritdoc cref="IWcfHostService" />
    public class WcfHostService : IWcfHostService
    {
        /// <summary>
        /// Null until Initialize runs; Start and Stop dereference it.
        /// </summary>
        private ServiceHost host;

        private ILoggingService LoggingService
            => SolriVos.GetService<ILoggingService>();

        /// <inheritdoc />
        public int Port { get; set; }

        /// <summary>
        /// Builds the host at the port set; it listens only once started.
        /// </summary>
        internal void Initialize()
        {
            host = new ServiceHost(typeof(SolriVoService), new Uri($"net.tcp://localhost:{Port}/SolriVo"));
            // The default Windows security does not run under Mono.
            host.AddServiceEndpoint(typeof(ISolriVoService), new NetTcpBinding(SecurityMode.None), string.Empty);
        }

        /// <inheritdoc />
        public void Start()
        {
            // Read before Open so the address is at hand for the error entry.
            var address = host.BaseAddresses[0];
            try
            {
                host.Open();
            }
            catch (Exception exception)
            {
                LoggingService.LogError($"The WCF host could not be opened at {address}", exception);
                // The bare throw keeps the original stack, so the caller sees the open failure
                // after it has been logged.
                throw;
            }
            LoggingService.LogInfo($"The WCF host listens at {address}");
        }

        /// <inheritdoc />
        public void Stop()
        {
            host.Close();
            LoggingService.LogInfo($"The WCF host at {host.BaseAddresses[0]} was closed");
        }
    }
}
