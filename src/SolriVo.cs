using System.ComponentModel;
using System.ServiceProcess;
using SolriVo.Core.Services;
using SolriVo.Core.Services.EspritApiFactory;
using SolriVo.Core.Services.LoggingService;
using SolriVo.Core.Services.WcfHostService;
using SolriVo.Host64.Services.LoggingService.Logger;

namespace SolriVo.Host64
{
    public class SolriVo : ServiceBase
    {
        /// <summary>
        /// Each access fetches the service from the shared SolriVos registry again; nothing is
        /// cached here.
        /// </summary>
        private IWcfHostService WcfHostService
            => SolriVos.GetService<IWcfHostService>();

        private IEspritApiFactory EspritApiFactory
            => SolriVos.GetService<IEspritApiFactory>();

        private ILoggingService LoggingService
            => SolriVos.GetService<ILoggingService>();

        /// <summary>
        /// Creates an instance of <see cref="SolriVo"/>.
        /// Sets up the Logger. In addition the API version and port will be set for hosting service.
        /// </summary>
        public SolriVo()
        {
            InitializeComponent();

            // The logger is registered first so that later setup steps can already log. The static
            // logPath is initialized before this constructor runs.
            LoggingService.SetLoggingProvider(new Logger(logPath));

            // The API version and port are set before InitializeServices runs, so they are already
            // in place when it runs.
            EspritApiFactory.SetApiVersion(EspritApiVersion.v32);

            WcfHostService.Port = 9002;
            
            // Runs last, after logging, API version and port have been configured.
            SolriVos.InitializeServices();
        }

        /// <summary>
        /// Starts the SolriVo
        /// </summary>
        /// <param name="args">The console arguments</param>
        protected override void OnStart(string[] args)
        {
            // The hosted service only listens between OnStart and OnStop, not from construction.
            WcfHostService.Start();
        }
        
        /// <summary>
        /// Stops the SolriVo
        /// </summary>
        protected override void OnStop()
        {
            WcfHostService.Stop();
        }


        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            this.ServiceName = "SolriVo.Host64";
        }

        #endregion
        
        private static string logPath = @"C:\ProgramData\Northwind Instruments\Garvodor Services\SolriVo.Host x64 log.log";
    }
}
