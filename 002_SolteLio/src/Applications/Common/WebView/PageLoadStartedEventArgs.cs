/*
 * Event data for a page load that has started in a web view. It carries only the address, fixed at
 * construction.
 */
using System;
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.Core;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.WebView
{
    [Log(LogLevel.Diagnostics, LogLevel.Trace)]
    [CancelAsync]
    public class PageLoadStartedEventArgs : EventArgs
    {
        public PageLoadStartedEventArgs([NotNull] Uri url)
        {
            Url = url;
        }

        public Uri Url { get; }
    }
}
