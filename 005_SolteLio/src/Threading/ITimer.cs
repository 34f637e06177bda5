/*
 * Declares a disposable timer whose due time and period can be reset.
 */
using System;

namespace SolteLio.Threading
{
    public interface ITimer : IDisposable
    {
        bool Change(TimeSpan dueTime, TimeSpan period);
    }
}
