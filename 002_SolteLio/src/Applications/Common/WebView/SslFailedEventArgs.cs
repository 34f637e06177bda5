/*
 * Event data for an SSL failure on a web view address, with an error code and a writable Ignore
 * flag.
 */
using System;
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.Core;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.WebView
{
    [Log(LogLevel.Diagnostics, LogLevel.Trace)]
    [CancelAsync]
    public class SslFailedEventArgs : EventArgs
    {
        public SslFailedEventArgs([NotNull] Uri url, int errorCode)
        {
            Url = url;
            ErrorCode = errorCode;
        }

        public Uri Url { get; }

        public int ErrorCode { get; }

        /// <summary>
        /// Ignore starts false. It is the only writable member, so handlers can set it and the
        /// raising code can read it back.
        /// </summary>
        public bool Ignore { get; set; }
    }
}
