/*
 * Runs queued actions one at a time on a dedicated thread started by the constructor. BeginInvoke
 * adds to a blocking queue that the worker drains in order; Dispose cancels the shared token to
 * stop the worker, waits for it unless called from it, then releases the token source, queue and
 * guard.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

using SolteLio.Diagnostics;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading
{
    public sealed class ThreadDispatcher
		: Dispatcher, IDisposable
    {
        public ThreadDispatcher()
        {
            _thread = new Thread(ThreadStart);
            _thread.Start();
        }

        public void Dispose()
        {
            if (_disposable.Guard())
            {
                using (_disposable)
                using (_actions)
                using (_cts)
                {
                    _cts.Cancel();
                    // Join waits for the running action to finish, so the queue is disposed only
                    // after the worker stops; when the worker disposes itself, Join is skipped.
                    if (!IsCurrentThread)
                        _thread.Join();
                }
            }
        }

        /// <summary>
        /// Compared by managed thread id, so it is true only on the worker thread.
        /// </summary>
        protected override bool IsCurrentThread => _thread.ManagedThreadId == Thread.CurrentThread.ManagedThreadId;

        public int ThreadId => _thread.ManagedThreadId;

        public override void BeginInvoke([NotNull] Action action)
        {
            _actions.Add(action);
        }

        #region Implementation

        private readonly Thread _thread;

        private readonly BlockingCollection<Action> _actions = new BlockingCollection<Action>();
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly Disposable _disposable = new Disposable();

        private void ThreadStart()
        {
            // Code running on the worker finds a DispatcherSynchronizationContext over this
            // dispatcher as its current context.
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(this));

            try
            {
                var token = _cts.Token;

                // Blocks without timeout until an action arrives; cancelling the token throws
                // OperationCanceledException, caught below to end the thread, while an exception
                // from an action is not caught.
                while (_actions.TryTake(out var action, -1, token))
                {
                    action.Invoke();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (OperationCanceledException)
            {
            }
        }

        #endregion
    }
}
