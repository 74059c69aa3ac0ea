// Stand-in for the outside Fei.Infra.LogWriter library, which no package registry serves: a small
// circular file writer with only the members that SolriVo.Host64's LogWriter calls.
using System;
using System.IO;
using System.Text;

namespace Fei.Infra.LogWriter
{
    /// <summary>
    /// Writes log entries to a file that never grows past a fixed size: when the next entry would
    /// pass it, writing goes on from the start of the file.
    /// </summary>
    public class CircularFileLogWriter : IDisposable
    {
        private readonly FileStream stream;
        private readonly uint size;

        /// <summary>
        /// Opens the file, creating it and its folder when missing; writing goes on at its end.
        /// </summary>
        /// <param name="fileName">The file to write to.</param>
        /// <param name="size">The most bytes the file holds.</param>
        public CircularFileLogWriter(string fileName, uint size)
        {
            var folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            Directory.CreateDirectory(folder);
            stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
            stream.Seek(0, SeekOrigin.End);
            this.size = size;
        }

        /// <summary>
        /// Writes one entry (time, severity, category, originator, message) and flushes it.
        /// </summary>
        public void Report(Enum severity, Enum category, string originator, string message)
        {
            var entry = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {severity} {category} {originator}: {message}{Environment.NewLine}";
            var bytes = Encoding.UTF8.GetBytes(entry);
            if (stream.Position + bytes.Length > size)
            {
                stream.Position = 0;
            }
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>
        /// Closes the file.
        /// </summary>
        public void Dispose()
        {
            stream.Dispose();
        }
    }
}
