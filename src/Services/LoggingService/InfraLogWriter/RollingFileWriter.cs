namespace SolriVo.Host64.Services.LoggingService.InfraLogWriter
{
    /// <summary>
    ///     circular file writer with a fixed buffer size of 5 MB
    /// </summary>
    public class RollingFileWriter : LogWriter
    {
        /// <summary>
        /// 5242880 bytes is 5 * 1024 * 1024, the 5 MB buffer size passed to the base writer.
        /// </summary>
        public RollingFileWriter(string fileName)
            : base(fileName, 5242880u)
        {
        }
    }
}
