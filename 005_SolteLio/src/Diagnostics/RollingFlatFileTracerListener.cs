/*
 * Writes formatted trace messages to a file. When a time interval has passed or a byte count is
 * reached, it renames the current file to a timestamped archive, starts a fresh file and deletes
 * the oldest archives beyond a limit. TraceCore is the only write path. Under a lock, and with
 * multi-process writes also a named mutex, it reopens the stream if another process has rolled the
 * shared file, then rolls if needed, then writes and flushes one line. `_lastRollDateTime` starts
 * as the existing file's creation time, so intervals carry over across restarts, and it is reset
 * on each roll.
 */
namespace SolteLio.Diagnostics
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using SolteLio.Threading;
    using SolteLio.Validation;

    /// <summary>
    /// An <see cref="ITracerListener"/> that logs as a flat file that rolls based on the time or file size.
    /// </summary>
    public sealed class RollingFlatFileTracerListener
        : FormattedTracerListener
    {
        /// <summary>
        /// Created only when MultiProcessWrites is set. Otherwise it stays null, so every
        /// `?.WaitOne`/`?.ReleaseMutex` does nothing and ReopenIfRolledElsewhere returns at once.
        /// </summary>
        private readonly Mutex? _mutex;
        private readonly RollingFlatFileTracerListenerSettings _settings;
        /// <summary>
        /// Serializes TraceCore calls within this process; the mutex extends that to other
        /// processes.
        /// </summary>
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Start of the current file's interval. It is the base for GetNextRollDateTime and is
        /// compared with the file's creation time to detect rolls done by another process.
        /// </summary>
        private DateTimeOffset _lastRollDateTime;
        private FileStream _stream;
        private CountingStreamWriter _streamWriter;

        private static void CreateDirectory(string path) => Directory.CreateDirectory(path);

        private static void CreateFile(string fileName)
        {
            // FileMode.Append creates a missing file without truncating an existing one, and
            // ReadWrite sharing lets other writers keep their handles; the handle is closed
            // straight after.
            using (File.Open(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                // Stamps the new file with the roll moment so that ReopenIfRolledElsewhere in
                // other processes sees a creation time later than their own `_lastRollDateTime`.
                File.SetCreationTimeUtc(fileName, Time.UtcNow.UtcDateTime);
            }
        }

        private static void DeleteFile(string path) => File.Delete(path);

        private static bool FileExists(string path) => File.Exists(path);

        private static DateTimeOffset GetCreationTime(string path) =>
            (DateTimeOffset)File.GetCreationTimeUtc(path);

        /// <summary>
        /// A missing directory yields an empty array, so PurgeArchivedFiles then deletes nothing.
        /// </summary>
        private static string[] GetFiles(string path, string searchPattern)
        {
            try
            {
                return Directory.GetFiles(path, searchPattern);
            }
            catch (DirectoryNotFoundException)
            {
                return Array.Empty<string>();
            }
        }

        /// <summary>
        /// For example, a last roll at 10:30 gives 11:30 for Hour and 10:31 for Minute. Midnight
        /// takes the next day's date at 00:00 in the same offset, so 23:50 rolls ten minutes later.
        /// </summary>
        private static DateTimeOffset GetNextRollDateTime(DateTimeOffset lastRollDateTime, RollInterval rollInterval) =>
            rollInterval switch
            {
                RollInterval.Hour => lastRollDateTime.AddHours(1.0),
                RollInterval.Minute => lastRollDateTime.AddMinutes(1.0),
                RollInterval.Day => lastRollDateTime.AddDays(1.0),
                RollInterval.Week => lastRollDateTime.AddDays(7.0),
                RollInterval.Year => lastRollDateTime.AddYears(1),
                RollInterval.Month => lastRollDateTime.AddMonths(1),
                RollInterval.Midnight => new DateTimeOffset(lastRollDateTime.AddDays(1.0).Date, lastRollDateTime.Offset),
                _ => throw new ArgumentException("rollInterval is not a valid RollInterval value."),
            };

        private static void MoveFile(string sourceFileName, string destFileName) => File.Move(sourceFileName, destFileName);

        private static FileStream OpenFile(string fileName, bool multiProcessWrites)
        {
            // ReadWrite plus Delete sharing lets other processes append to the file and rename it
            // during their roll; otherwise other handles may only read.
            var fileShare = multiProcessWrites ? FileShare.ReadWrite | FileShare.Delete : FileShare.Read;
            // Append keeps existing content, and CountingStreamWriter then seeds its count from
            // the resulting stream length.
            return File.Open(fileName, FileMode.Append, FileAccess.Write, fileShare);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RollingFlatFileTracerListener"/> class.
        /// </summary>
        /// <param name="fileName">
        /// The name of the file to log to.
        /// </param>
        public RollingFlatFileTracerListener(string fileName)
            : this(new RollingFlatFileTracerListenerSettings(fileName))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RollingFlatFileTracerListener"/> class.
        /// </summary>
        /// <param name="settings">
        /// Defines the settings for the listener.
        /// </param>
        public RollingFlatFileTracerListener([NotNull] RollingFlatFileTracerListenerSettings settings)
        {
            Requires.NotNull(settings, nameof(settings));

            _settings = settings.AsSealed();

            // Reusing the existing file's creation time continues its interval. With a Day
            // interval and a file created 20 hours ago, the first roll comes 4 hours after start.
            _lastRollDateTime =
                FileExists(settings.FileName) ?
                    GetCreationTime(settings.FileName) :
                    Time.UtcNow;

            using (var scope = new DisposeScope())
            {
                if (settings.MultiProcessWrites)
                {
                    // Deriving the name from the path gives every process writing that file the
                    // same mutex. Backslashes are replaced because only the `Global\` prefix may
                    // contain one, and that prefix makes the mutex visible across sessions.
                    var mutexName = @"Global\" + settings.FileName.Replace('\\', '_');
                    // Each resource is created through `scope.Add`, and `scope.Complete` is
                    // reached only after all of them exist.
                    _mutex = scope.Add(() => new Mutex(false, mutexName));
                }

                // Holding the mutex while creating the directory and opening the file keeps this
                // from interleaving with a roll in another process.
                _mutex?.WaitOne();
                try
                {
                    var directory = Path.GetDirectoryName(settings.FileName);
                    if (!string.IsNullOrEmpty(directory))
                    {
                        CreateDirectory(directory);
                    }

                    _stream = scope.Add(() => OpenFile(settings.FileName, settings.MultiProcessWrites));
                    _streamWriter = scope.Add(() => new CountingStreamWriter(_stream));
                }
                finally
                {
                    // Released in finally so a failure to open the file does not leave the mutex
                    // held.
                    _mutex?.ReleaseMutex();
                }

                scope.Complete();
            }
        }

        /// <summary>
        /// Called before this instance is disposed.
        /// </summary>
        protected override void OnDisposing()
        {
            // The usings dispose in reverse order: writer, then stream, then mutex. The writer
            // flushes into the still-open stream, and the stream needs its own disposal because
            // the writer leaves it open.
            using (_mutex)
            using (_stream)
            using (_streamWriter)
            {
            }
            base.OnDisposing();
        }

        /// <summary>
        /// Inserts the timestamp before the extension and strips colons. For example,
        /// "logs/app.log" with a pattern rendering "10:30" becomes "logs/app.1030.log".
        /// </summary>
        private string GetRollingFileName(DateTimeOffset rollDateTime)
        {
            var filename = Path.GetFileNameWithoutExtension(_settings.FileName);
            filename += "." + rollDateTime.ToStringInvariant(_settings.TimestampPattern);
            filename = filename.ReplaceOrdinal(":", string.Empty);
            filename += Path.GetExtension(_settings.FileName);

            var directory = Path.GetDirectoryName(_settings.FileName);
            // A bare file name has an empty directory, which Path.Combine ignores; null arises
            // only for a root path, and then the bare name is returned.
            if (directory != null)
            {
                return Path.Combine(directory, filename);
            }

            return filename;
        }

        /// <summary>
        /// Either trigger is enough. RollInterval.None turns off the time check and a RollSize of
        /// zero or less turns off the size check. For example, RollSize 1048576 with 1048600 bytes
        /// written rolls.
        /// </summary>
        private bool IsRollNecessary()
        {
            if (_settings.RollInterval != RollInterval.None &&
                Time.UtcNow >= GetNextRollDateTime(_lastRollDateTime, _settings.RollInterval))
            {
                return true;
            }

            if (_settings.RollSize > 0 && _streamWriter.BytesWritten >= _settings.RollSize)
            {
                return true;
            }

            return false;
        }

        private void PurgeArchivedFiles()
        {
            // A MaxArchivedFiles of zero or less keeps every archive.
            if (_settings.MaxArchivedFiles > 0)
            {
                // A bare file name has an empty directory name, so the full path is used.
                var directory = Path.GetDirectoryName(Path.GetFullPath(_settings.FileName));
                if (directory is null)
                {
                    return;
                }

                var filename = Path.GetFileName(_settings.FileName);

                var extension = Path.GetExtension(filename);
                // For "app.log" the pattern is "app.*.log", which matches the names
                // GetRollingFileName produces.
                var patternName = Path.GetFileNameWithoutExtension(filename) + ".*" + extension;

                var files = GetFiles(directory, patternName);
                // For example, a limit of 5 with 7 matching files deletes the 2 with the earliest
                // creation times.
                if (files.Length > _settings.MaxArchivedFiles)
                {
                    var orderedFiles = files.OrderBy(GetCreationTime).Take(files.Length - _settings.MaxArchivedFiles);
                    foreach (var file in orderedFiles)
                    {
                        DeleteFile(file);
                    }
                }
            }
        }

        private void Roll()
        {
            // The writer is disposed before the stream so buffered text reaches the file, and the
            // file must be closed before it can be moved.
            _streamWriter.Dispose();
            _stream.Dispose();

            var rollingFile = GetRollingFileName(Time.Now);

            // File.Move does not overwrite an existing destination, so an archive already holding
            // this timestamp name is deleted first; two rolls within one timestamp step therefore
            // keep only the later archive.
            DeleteFile(rollingFile);
            MoveFile(_settings.FileName, rollingFile);
            // The file is created and stamped before OpenStream so its creation time marks this
            // roll; the new writer's count starts from its length.
            CreateFile(_settings.FileName);
            OpenStream();

            // Restarts the interval from this roll.
            _lastRollDateTime = Time.UtcNow;
        }

        /// <summary>
        /// Same opening steps as the constructor, but without the mutex, because its callers
        /// already run inside TraceCore's mutex section.
        /// </summary>
        private void OpenStream()
        {
            using (var scope = new DisposeScope())
            {
                var directory = Path.GetDirectoryName(_settings.FileName);
                if (!string.IsNullOrEmpty(directory))
                {
                    CreateDirectory(directory);
                }

                _stream = scope.Add(() => OpenFile(_settings.FileName, _settings.MultiProcessWrites));
                _streamWriter = scope.Add(() => new CountingStreamWriter(_stream));

                scope.Complete();
            }
        }

        private void ReopenIfRolledElsewhere()
        {
            // Another process that rolled the shared file recreated it with a newer creation time.
            if (_mutex is null || GetCreationTime(_settings.FileName) <= _lastRollDateTime)
            {
                return;
            }

            // Another process renamed the file this handle points to, so the handle is closed and
            // the path is reopened to reach the fresh file.
            _streamWriter.Dispose();
            _stream.Dispose();
            OpenStream();

            // Adopting the other process's roll time stops repeated reopening and makes this
            // process's interval run from that roll.
            _lastRollDateTime = GetCreationTime(_settings.FileName);
        }

        private void RollIfNecessary()
        {
            if (IsRollNecessary())
            {
                Roll();
                // Purging after the roll lets the archive just created count toward the limit.
                PurgeArchivedFiles();
            }
        }

        [SourceAspect]
        [SuppressTracing]
        [SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Marked for aspect processing.")]
        [SuppressMessage("Blocker Code Smell", "S1185:Overriding members should do more than simply call the same member in the base class", Justification = "Marked for aspect processing.")]
        [SuppressMessage("Microsoft.Quality", "CA1062:Validate arguments of public methods", Justification = "Marked for aspect processing.")]
        protected override void TraceCore(
            [NotEmpty] string source,
            [NotNull] TraceEvent traceEvent,
            [NotEmpty] string formattedMessage)
        {
            Requires.NotEmpty(source, nameof(source));
            Requires.NotNull(traceEvent, nameof(traceEvent));
            Requires.NotEmpty(formattedMessage, nameof(formattedMessage));

            lock (_syncRoot.CheckLock())
            {
                _mutex?.WaitOne();
                try
                {
                    // Must run before RollIfNecessary. Otherwise the roll check would use the byte
                    // count of a handle that now points at an archive, and the roll would move a
                    // file another process just created.
                    ReopenIfRolledElsewhere();
                    RollIfNecessary();
                    _streamWriter.WriteLine(formattedMessage);
                    // Flushing before the mutex is released puts each line into the file while
                    // this process still holds the mutex, so lines from several processes do not
                    // interleave.
                    _streamWriter.Flush();
                }
                finally
                {
                    _mutex?.ReleaseMutex();
                }
            }
        }

        private sealed class CountingStreamWriter
            : StreamWriter
        {
            private readonly InterlockedInt64 _bytesWritten;

            /// <summary>
            /// Uses UTF-8 with a 1024-character buffer and leaves the stream open. The count starts
            /// at the stream's length, so reopening a 500-byte file starts at 500.
            /// </summary>
            public CountingStreamWriter(Stream stream)
                : base(stream, Encoding.UTF8, 1024, true)
            {
                _bytesWritten = new InterlockedInt64(stream.Length);
            }

            public long BytesWritten => _bytesWritten;

            public override void WriteLine(string value)
            {
                base.WriteLine(value);
                // Adds the encoded size of the value; for example "héllo" adds 6, since "é" takes
                // two bytes in UTF-8.
                _bytesWritten.Add(Encoding.GetByteCount(value));
            }
        }
    }
}
