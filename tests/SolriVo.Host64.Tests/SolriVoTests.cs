/*
 * Runs the SolriVo service end to end over net.tcp: it starts the service, queries its API version
 * through a client channel, then stops it. Along the way it checks the log lines that the host
 * writes. A second test occupies a port and checks that a failed host start is logged and
 * rethrown. Each test runs with the working directory switched to its own temporary folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using SolriVo.Core.Services;
using SolriVo.Core.Services.EspritApiFactory;
using SolriVo.Core.Services.LoggingService;
using SolriVo.Core.Services.WcfHostService;
using SolriVo.Host64.Services.LoggingService.Logger;
using Xunit;

namespace SolriVo.Host64.Tests
{
    public class SolriVoTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), $"solrivo-{Guid.NewGuid()}");
        /// <summary>
        /// Environment.CurrentDirectory is process-wide, so the original is kept here and restored
        /// in Dispose.
        /// </summary>
        private readonly string workingDirectory = Environment.CurrentDirectory;

        public SolriVoTests()
        {
            // The service's log path is relative here; it lands in this folder, not the checkout.
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = workingDirectory;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Wraps OnStart and OnStop in public methods so the test can run the service's start and
        /// stop directly.
        /// </summary>
        private class StartableSolriVo : SolriVo
        {
            public void StartService() => OnStart(new string[0]);

            public void StopService() => OnStop();
        }

        private static EspritApiVersion GetApiVersion()
        {
            // SecurityMode.None matches the host's unsecured binding; the address is the one the
            // service is expected to listen on.
            var factory = new ChannelFactory<ISolriVoService>(new NetTcpBinding(SecurityMode.None),
                new EndpointAddress("net.tcp://localhost:9002/SolriVo"));
            return factory.CreateChannel().GetApiVersion();
        }

        [Fact]
        public void ServesTheApiVersionOnPort9002FromStartToStop()
        {
            var service = new StartableSolriVo();
            // The path is read before StartService, so constructing the service is expected to
            // have already set a logging provider.
            var logPath = SolriVos.GetService<ILoggingService>().GetLoggerLocation();

            service.StartService();
            // v32 is the enum's only member, and so also its default value.
            Assert.Equal(EspritApiVersion.v32, GetApiVersion());
            Assert.Contains("listens at net.tcp://localhost:9002/SolriVo", LoggerTests.ReadLog(logPath));

            service.StopService();
            Assert.ThrowsAny<Exception>(() => GetApiVersion());
            Assert.Contains("net.tcp://localhost:9002/SolriVo was closed", LoggerTests.ReadLog(logPath));
        }

        [Fact]
        public void StartOnATakenPortLogsTheErrorAndThrows()
        {
            // Port 0 makes the OS pick a free port, which the listener then holds so that the
            // host's open fails.
            var listener = new TcpListener(IPAddress.Any, 0);
            listener.Start();
            try
            {
                var logPath = Path.Combine(folder, "taken.log");
                // SolriVos is static, so this provider replaces the shared one for the rest of the
                // process.
                SolriVos.GetService<ILoggingService>().SetLoggingProvider(new Logger(logPath));
                var hostService = SolriVos.GetService<IWcfHostService>();
                hostService.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                SolriVos.InitializeServices();

                var exception = Assert.ThrowsAny<Exception>(() => hostService.Start());
                var log = LoggerTests.ReadLog(logPath);
                Assert.Contains($"Error All SolriVo: The WCF host could not be opened at net.tcp://localhost:{hostService.Port}/SolriVo", log);
                Assert.Contains(exception.Message, log);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
