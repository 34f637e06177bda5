using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// An event that can be awaited: WaitAsync completes while the event is set; Reset makes later
    /// waits wait for the next Set. Once disposed, waits throw ObjectDisposedException.
    /// </summary>
    public sealed class AsyncManualResetEvent : IDisposable
    {
        private volatile bool _disposed;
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
                // A disposed event stays released, so the next wait throws.
                if (_disposed)
                    return;

                var taskSource = _taskSource;
                if (!taskSource.Task.IsCompleted)
                    return;

                var newTaskSource = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                if (Interlocked.CompareExchange(ref _taskSource, newTaskSource, taskSource) == taskSource)
                {
                    // A Dispose that ran meanwhile may have missed the new source.
                    if (_disposed)
                        newTaskSource.TrySetException(new ObjectDisposedException(nameof(AsyncManualResetEvent)));
                    return;
                }
            }
        }

        public Task WaitAsync() => _taskSource.Task;

        public Task WaitAsync(CancellationToken cancellationToken) => _taskSource.Task.WaitAsync(cancellationToken);

        public Task WaitAsync(AsyncOptions asyncOptions) => WaitAsync(asyncOptions.CancellationToken);

        public TaskAwaiter GetAwaiter() => WaitAsync().GetAwaiter();

        /// <summary>
        /// Releases the waiters with an ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
            _taskSource.TrySetException(new ObjectDisposedException(nameof(AsyncManualResetEvent)));
        }
    }
}
