using System.ServiceProcess;

namespace SolriVo.Host64
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        private static void Main()
        {
            // Blocks until the service control manager stops the service.
            ServiceBase.Run(
                new SolriVo());
        }
    }
}
