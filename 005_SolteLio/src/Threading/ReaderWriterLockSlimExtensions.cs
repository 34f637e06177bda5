using System;
using System.Threading;

namespace SolteLio.Threading
{
    public static class ReaderWriterLockSlimExtensions
    {
        /// <summary>
        /// Enters the read lock; disposing the result leaves it.
        /// </summary>
        public static IDisposable CreateScopedReadLock([NotNull] this ReaderWriterLockSlim readerWriterLock)
        {
            readerWriterLock.EnterReadLock();

            return Disposable.Delegate(readerWriterLock.ExitReadLock);
        }
    }
}
