/*
 * Gates the start of asynchronous work on one cancellation state. Each TryStart overload wraps its
 * delegate as a parameterless task factory and passes it to TryStartCore. TryStartCore refuses
 * once the object is disposed or Cancel has run. Delegates taking a token or AsyncOptions get
 * Token, read when the factory runs. Cancel and disposal both cancel the shared
 * CancellationTokenSource, and disposal also disposes it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading.Tasks
{
    public sealed class TaskCancellationSource : DisposableObject
    {
        private readonly CancellationTokenSource _source = new CancellationTokenSource();
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Set only by Cancel and never cleared; Token and TryStartCore read it under _syncRoot.
        /// </summary>
        private bool _isCanceled;

        protected override void OnDisposing()
        {
            // Cancels before disposing, so tasks already holding Token see the cancellation
            // request.
            using (_source)
            {
                _source.Cancel();
            }

            base.OnDisposing();
        }

        public bool CanStart => !Disposable.IsDisposed && !_isCanceled;

        public CancellationToken Token
        {
            get
            {
                lock (_syncRoot.CheckLock())
                {
                    if (_isCanceled)
                    {
                        // Once canceled, returns a new token that is already canceled instead of
                        // reading from _source.
                        return new CancellationToken(true);
                    }

                    return _source.Token;
                }
            }
        }

        public void Cancel()
        {
            lock (_syncRoot.CheckLock())
            {
                if (Disposable.IsDisposed)
                {
                    return;
                }

                if (_isCanceled)
                {
                    return;
                }

                _isCanceled = true;
            }

            // Runs outside the lock, so token callbacks do not execute while holding _syncRoot;
            // the flag check above lets this line run at most once.
            _source.Cancel();
        }

        public bool TryStart([NotNull] Func<Task> taskFunction)
        {
            return TryStartCore(taskFunction, Actions.Empty);
        }

        public bool TryStart([NotNull] Func<Task> taskFunction, [NotNull] Action<Task> taskAction)
        {
            return TryStartCore(taskFunction, taskAction);
        }

        public bool TryStart([NotNull] Func<CancellationToken, Task> taskFunction)
        {
            return TryStartCore(() => taskFunction(Token), Actions.Empty);
        }

        public bool TryStart([NotNull] Func<CancellationToken, Task> taskFunction, [NotNull] Action<Task> taskAction)
        {
            return TryStartCore(() => taskFunction(Token), taskAction);
        }

        public bool TryStart([NotNull] Func<AsyncOptions, Task> taskFunction)
        {
            return TryStartCore(() => taskFunction(new AsyncOptions(Token)), Actions.Empty);
        }

        public bool TryStart([NotNull] Func<AsyncOptions, Task> taskFunction, [NotNull] Action<Task> taskAction)
        {
            return TryStartCore(() => taskFunction(new AsyncOptions(Token)), taskAction);
        }

        private bool TryStartCore(Func<Task> taskFunction, Action<Task> taskAction)
        {
            lock (_syncRoot.CheckLock())
            {
                if (Disposable.IsDisposed)
                {
                    return false;
                }

                if (_isCanceled)
                {
                    return false;
                }
            }

            // The factory and action run outside the lock, so a delegate that calls Cancel does
            // not block on _syncRoot.
            taskAction(taskFunction());

            return true;
        }
    }
}
