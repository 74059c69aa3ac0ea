using System;
using System.Collections.Generic;
using SolriVo.Core.Services.EspritApiFactory;
using SolriVo.Core.Services.LoggingService;
using SolriVo.Core.Services.WcfHostService;

namespace SolriVo.Core.Services
{
    /// <summary>
    /// Holds one shared instance of each SolriVo service, there from the start.
    /// </summary>
    public static class SolriVos
    {
        private static readonly WcfHostService.WcfHostService wcfHostService = new WcfHostService.WcfHostService();

        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>
        {
            { typeof(ILoggingService), new LoggingService.LoggingService() },
            { typeof(IEspritApiFactory), new EspritApiFactory.EspritApiFactory() },
            { typeof(IWcfHostService), wcfHostService },
        };

        /// <summary>
        /// Gets the service registered for an interface.
        /// </summary>
        /// <typeparam name="T">The interface of the service.</typeparam>
        /// <returns>The shared instance.</returns>
        public static T GetService<T>()
        {
            return (T)services[typeof(T)];
        }

        /// <summary>
        /// Sets the services up from what was configured on them before: builds the WCF host at
        /// the port set, not yet listening.
        /// </summary>
        public static void InitializeServices()
        {
            wcfHostService.Initialize();
        }
    }
}
