using Fei.Infra.LogWriter;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SolriVo.Host64.Services.LoggingService.InfraLogWriter
{
    /// <summary>
    ///     generic implementation of writer. ready to use as circular file writer
    ///     messages longer than MessageLengthLimit are split over several log entries,
    ///     preceded by a warning line "Following message exceeded the length limit
    ///     (MessageLength -> MessageLengthLimit)!" in file.
    /// </summary>
    public class LogWriter : ILogWriter
    {
        /// <summary>
        /// Longer messages are cut into chunks of this many characters; a 40000-character message
        /// becomes entries of 16000, 16000 and 8000.
        /// </summary>
        public const int MessageLengthLimit = 16000;
        protected readonly object WriterLock = new object();
        public string FileName { get; set; } = string.Empty;
        protected uint Size { get; }

        protected CircularFileLogWriter Writer;
        protected bool IsDisposed;

        /// <summary>
        ///     Initializes a new instance of the <see cref="LogWriter" /> class.
        /// </summary>
        /// <param name="fileName">name of the file to write to.</param>
        /// <param name="size">size of the log entry buffer. (in Bytes)</param>
        protected LogWriter(string fileName, uint size)
        {
            FileName = fileName;
            Size = size;
            Initialize();
        }

        /// <summary>
        ///     Releases resources, closes file.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     disposeManagedResources true = managed and native, false = native
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            // Set before anything is released so that a later Initialize call throws instead of
            // reopening the file.
            IsDisposed = true;
            if (disposing)
            {
                // free managed resources
                DisposeWriter();
                // After disposal FileName is null, so callers reading it get null, not the old
                // path.
                FileName = null;
            }
        }

        protected void DisposeWriter()
        {
            // Takes the same lock as Write, so the writer is never disposed while the parts of a
            // message are still being reported.
            lock (WriterLock)
            {
                if (Writer != null)
                {
                    Writer.Dispose();
                    Writer = null;
                }
            }
        }

        /// <summary>
        ///     Writes the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="originator">The originator.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="category">The category.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void Write(string message, string originator, Severity severity, Category category)
        {
            // A null message throws here. The warning goes through Write again; Synchronized locks
            // are reentrant on the same thread, and the warning is short, so this recursion stops
            // after one level.
            if (message.Length > MessageLengthLimit)
            {
                Write(
                    $"Following message exceeded the length limit ({message.Length} -> {MessageLengthLimit})! Will be split over next log entries.",
                    originator, Severity.Warning, Category.Notification);
            }
            // Holding the lock across all parts keeps the chunks of one message together in the
            // file.
            lock (WriterLock)
            {
                foreach (var part in SplitByLength(message, MessageLengthLimit))
                {
                    // Writer is null after disposal, so writes made then are silently dropped.
                    Writer?.Report(severity, category, originator, part);
                }
            }
        }

        public IEnumerable<string> SplitByLength(string str, int maxLength)
        {
            // An empty string yields no parts, so nothing is written for it.
            for (var index = 0; index < str.Length; index += maxLength)
            {
                yield return str.Substring(index, Math.Min(maxLength, str.Length - index));
            }
        }

        /// <summary>
        ///     closes the old file and readys it for use
        /// </summary>
        protected virtual void Initialize()
        {
            // A disposed instance cannot be reinitialized.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(nameof(LogWriter));
            }
            Writer = new CircularFileLogWriter(FileName, Size);
        }
    }
}
