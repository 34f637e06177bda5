/*
 * Lets a using block guard a read under a timed read lock: the caller creates the scope, calls
 * TryEnter and reads only if it returned true, and disposing the scope releases the lock only when
 * it was entered.
 */
using System;
using System.Threading;

namespace SolteLio.Threading
{
    public static class ReaderWriterLockSlimExtensions
    {
        /// <summary>
        /// A scope over the read lock: TryEnter takes it, disposing the scope leaves it if taken.
        /// </summary>
        public static ScopedReadLock CreateScopedReadLock([NotNull] this ReaderWriterLockSlim readerWriterLock)
            => new ScopedReadLock(readerWriterLock);

        public sealed class ScopedReadLock : IDisposable
        {
            private readonly ReaderWriterLockSlim _lock;
            private bool _isEntered;

            internal ScopedReadLock(ReaderWriterLockSlim readerWriterLock)
            {
                _lock = readerWriterLock;
            }

            public bool TryEnter(TimeSpan timeout) => _isEntered = _lock.TryEnterReadLock(timeout);

            public void Dispose()
            {
                if (_isEntered)
                {
                    // Clearing the flag before exiting makes a second Dispose do nothing, so the
                    // read lock is exited at most once per entry.
                    _isEntered = false;
                    _lock.ExitReadLock();
                }
            }
        }
    }
}
