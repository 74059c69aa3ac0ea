/*
 * Tests the Logger against a log file in a fresh temporary folder for each test. The tests cover
 * the entry format for each level, inner exceptions on errors, splitting of messages longer than
 * 16000 characters, and dropping of empty messages and of writes made after disposal. ReadLog
 * reads the file while the logger still holds it, and SolriVoTests reuses it.
 */
using System;
using System.IO;
using System.Linq;
using SolriVo.Host64.Services.LoggingService.Logger;
using Xunit;

namespace SolriVo.Host64.Tests
{
    public class LoggerTests : IDisposable
    {
        /// <summary>
        /// Nothing here creates the Guid-named folder, so the recursive delete in Dispose relies on
        /// the logger having created it.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), $"solrivo-{Guid.NewGuid()}", "test.log");
        private readonly Logger logger;

        public LoggerTests()
        {
            logger = new Logger(path);
        }

        public void Dispose()
        {
            // Disposed before the delete so the logger is done with the file inside the folder.
            logger.Dispose();
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        /// <summary>
        /// Reads the log file while the logger still holds it open.
        /// </summary>
        internal static string ReadLog(string fileName)
        {
            // FileShare.ReadWrite lets this read open succeed while the logger keeps the file open
            // for writing.
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void EachLevelLandsInTheFileAndErrorsHoldEveryInnerException()
        {
            var exception = new ApplicationException("A-text",
                new InvalidOperationException("B-text", new ArgumentException("C-text")));

            logger.LogInfo("info-entry");
            logger.LogWarning("warning-entry", new TimeoutException("W-text"));
            logger.LogError("error-entry", exception);

            var log = ReadLog(logger.GetLoggerLocation());
            Assert.Contains("Informational All SolriVo: info-entry", log);
            Assert.Contains("Warning All SolriVo: warning-entry", log);
            Assert.Contains("System.TimeoutException: W-text", log);
            Assert.Contains("Error All SolriVo: error-entry", log);
            Assert.Contains("System.ApplicationException: A-text", log);
            Assert.Contains("InnerException: System.InvalidOperationException: B-text", log);
            Assert.Contains("InnerException: System.ArgumentException: C-text", log);
        }

        [Fact]
        public void MessagesOverTheLimitAreSplitAfterAWarning()
        {
            // The 16000-character message fits on one line; the 40000 one becomes a warning line
            // plus chunks of 16000, 16000 and 8000, five lines in all.
            logger.LogInfo(new string('y', 16000));
            logger.LogInfo(new string('x', 40000));

            var lines = ReadLog(path).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(5, lines.Length);
            Assert.Equal(16000, lines[0].Count(c => c == 'y'));
            Assert.Contains("Following message exceeded the length limit (40000 -> 16000)! ", lines[1]);
            Assert.Equal(new[] { 16000, 16000, 8000 }, lines.Skip(2).Select(line => line.Count(c => c == 'x')));
        }

        [Fact]
        public void EmptyMessagesAndWritesAfterDisposeAreDropped()
        {
            // An empty message is expected to write nothing at all, not even a timestamped line.
            logger.LogInfo(string.Empty);
            Assert.Equal(string.Empty, ReadLog(path));

            logger.Dispose();
            // Disposal is expected to clear the location; the second Dispose here, and the one in
            // the class Dispose, must not throw.
            Assert.Null(logger.GetLoggerLocation());
            logger.LogInfo("after-dispose");
            logger.Dispose();
            Assert.Equal(string.Empty, ReadLog(path));
        }
    }
}
