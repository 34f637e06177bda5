/*
 * Runs actions or functions under a shared read lock without ever waiting for it. Disposal takes
 * the write lock and keeps it, so afterwards every TryExecute reports false instead of running.
 */
using System;
using System.Threading;
using PostSharp.Patterns.Contracts;

#nullable enable

namespace SolteLio.Threading
{
    public sealed class GuardLock : DisposableObject
    {
        readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim();

        protected override void OnDisposing()
        {
            // Waits for running actions to release their read locks, then holds the write lock
            // without releasing it.
            _lock.EnterWriteLock();
            base.OnDisposing();
        }

        public bool TryExecute([NotNull] Action action)
        {
            using (var scopedLock = _lock.CreateScopedReadLock())
            {
                // Zero timeout makes one non-blocking attempt.
                if (!scopedLock.TryEnter(TimeSpan.Zero))
                {
                    return false;
                }
                else
                {
                    action();
                    return true;
                }
            }
        }

        public bool TryExecute<T>([NotNull] Func<T> function, out T result)
        {
            using (var scopedLock = _lock.CreateScopedReadLock())
            {
                if (!scopedLock.TryEnter(TimeSpan.Zero))
                {
                    // On false, result is default(T) and callers should ignore it.
                    result = default(T)!;
                    return false;
                }
                else
                {
                    result = function();
                    return true;
                }
            }
        }
    }
}
