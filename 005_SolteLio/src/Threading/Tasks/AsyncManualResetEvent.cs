using System;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// An event that can be awaited: WaitAsync completes while the event is set; Reset makes later
    /// waits wait for the next Set.
    /// </summary>
    public sealed class AsyncManualResetEvent : IDisposable
    {
        private volatile TaskCompletionSource<bool> _taskSource = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        public AsyncManualResetEvent()
            : this(false)
        {
        }

        public AsyncManualResetEvent(bool initialState)
        {
            if (initialState)
                _taskSource.TrySetResult(true);
        }

        public bool IsSet => _taskSource.Task.IsCompleted;

        public void Set() => _taskSource.TrySetResult(true);

        public void Reset()
        {
            while (true)
            {
                var taskSource = _taskSource;
                if (!taskSource.Task.IsCompleted)
                    return;

                if (Interlocked.CompareExchange(ref _taskSource, new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously), taskSource) == taskSource)
                    return;
            }
        }

        public Task WaitAsync() => _taskSource.Task;

        public Task WaitAsync(CancellationToken cancellationToken) => _taskSource.Task.WaitAsync(cancellationToken);

        public Task WaitAsync(AsyncOptions asyncOptions) => WaitAsync(asyncOptions.CancellationToken);

        /// <summary>
        /// Awaiting the event waits until it is set.
        /// </summary>
        public System.Runtime.CompilerServices.TaskAwaiter GetAwaiter() => WaitAsync().GetAwaiter();

        /// <summary>
        /// Releases the waiters with a cancellation.
        /// </summary>
        public void Dispose() => _taskSource.TrySetCanceled();
    }
}
