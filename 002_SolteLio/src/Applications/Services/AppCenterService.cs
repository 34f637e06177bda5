/*
 * Wires AppCenter crash and analytics reporting into the process once and adds file-based tracing.
 * Start registers a callback that attaches recent local log lines to crash reports, starts
 * AppCenter, then adds two global tracer listeners: a daily rolling log file and a listener that
 * reports assertion failures as errors. GetAttachmentLog merges the previous and current log files
 * through ReadFileInto, which shortens very long lines and keeps only the newest lines. Exceptions
 * during startup or file reading are swallowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// A static AppCenter convenience class.
    /// </summary>
    public static class AppCenterService
    {
        private const int MaxAttachmentLineLength = 65535;
        private const int MaxAttachmentNumberLines = 1024;
        private static readonly InterlockedFlag Started = new InterlockedFlag();

        /// <summary>
        /// Starts the AppCenter service and enables crash uploads as well as enables file based logging.
        /// </summary>
        /// <param name="appName">The application name.</param>
        /// <param name="appSecret">The application secret.</param>
        public static void Start([NotEmpty] string appName, [NotEmpty] string appSecret)
        {
            // Only the first call gets past this check, so repeated calls cannot add the listeners
            // a second time.
            if (!Started.TrySet()) return;

            try
            {
                // Registered before AppCenter.Start, and the log files are read each time the
                // callback runs.
                Crashes.GetErrorAttachments = _ => GetAttachmentLog(appName);
                AppCenter.Start(appSecret, typeof(Analytics), typeof(Crashes));

                var pathToLog = GetLogPath(appName);
                var options   = new RollingFlatFileTracerListenerSettings(pathToLog)
                                {
                                    RollInterval = RollInterval.Day, MaxArchivedFiles = 1, TimestampPattern = "previous"
                                };
                TracerSource.Global.AddListener(new RollingFlatFileTracerListener(options) { OutputOptions = TracerOutputOptions.Default });
                TracerSource.Global.AddListener(new AppCenterTracerListener(appName));
            }
            catch
            {
            }
        }

        private static string GetLogPath(string appName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Logs", appName + ".log");
        }

        private static string GetPreviousLogPath(string appName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Logs", appName + ".previous.log");
        }

        private static IEnumerable<ErrorAttachmentLog> GetAttachmentLog(string appName)
        {
            var list = new List<string>();
            // The previous log is read before the current one so the list stays in time order and
            // trimming removes the oldest lines first.
            ReadFileInto(GetPreviousLogPath(appName), list);
            ReadFileInto(GetLogPath(appName), list);
            // The attachment name pairs the app name with a sortable UTC timestamp.
            yield return ErrorAttachmentLog.AttachmentWithText(string.Join("\r\n", list),
                                                               Culture.Invariant($"{appName}-{Time.UtcNow:s}.log"));
        }

        private static void ReadFileInto(string fileName, IList<string> dest)
        {
            // A missing or unreadable file adds nothing, but any lines already added before the
            // failure stay in the list.
            try
            {
                // A line longer than 65535 characters is cut to its first 65535 plus "[snip]".
                File.ReadLines(fileName).Select(line => line.Length > MaxAttachmentLineLength? line.Substring(0, MaxAttachmentLineLength) + "[snip]" : line)
                    .ForEach(line =>
                    {
                        // Because this check runs before Add with ">", the list settles at 1025
                        // lines: at 1024 nothing is removed and the count becomes 1025, and after
                        // that each new line replaces the oldest.
                        if (dest.Count > MaxAttachmentNumberLines)
                        {
                            dest.RemoveAt(0);
                        }

                        dest.Add(line);
                    });
            }
            catch (Exception)
            {

            }
        }

        private class AppCenterTracerListener : FormattedTracerListener
        {
            private readonly string _appName;

            public AppCenterTracerListener(string appName)
            {
                _appName = appName;
            }

            // This is necessary in order to capture AssertionFailures as well
            protected override void TraceCore([NotEmpty] string source, [NotNull] TraceEvent traceEvent, [NotEmpty] string formattedMessage)
            {
                // Other event types are ignored here, and an assertion failure without an
                // exception is not reported.
                if (traceEvent.EventType != TraceEventType.AssertionFailure) return;

                if (traceEvent.Exception != null)
                    Crashes.TrackError(traceEvent.Exception, null, GetAttachmentLog(_appName).ToArray());
            }
        }
    }
}
