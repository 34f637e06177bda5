/*
 * Event data for a failed page load in a web view. It carries the requested address and an integer
 * error code, both fixed at construction.
 */
using System;
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.Core;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.WebView
{
    [Log(LogLevel.Diagnostics, LogLevel.Trace)]
    [CancelAsync]
    public class PageLoadFailedEventArgs : EventArgs
    {
        public PageLoadFailedEventArgs([NotNull] Uri url, int errorCode)
        {
            Url = url;
            ErrorCode = errorCode;
        }

        public Uri Url { get; }

        public int ErrorCode { get; }
    }
}
