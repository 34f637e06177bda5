/*
 * Awaitable wrappers around a Task or a TaskCompletionSource. While a continuation is pending,
 * they pin the awaiter and its continuation with a strong GCHandle, so neither can be collected
 * before the task completes. Each class returns itself from GetAwaiter, so an instance can be
 * awaited directly. Attaching a continuation allocates the handle, and the wrapped continuation
 * frees it just before calling the original. The generic class yields the task's result; the
 * non-generic one only rethrows failures.
 */
using SolteLio.Annotations;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    public class StrongTaskAwaiter<TResult> : ICriticalNotifyCompletion
    {
        /// <summary>
        /// Used both to schedule the continuation and to get the result; IsCompleted reads the task
        /// directly.
        /// </summary>
        private readonly TaskAwaiter<TResult> _awaiter;
        /// <summary>
        /// Held so the source stays reachable for as long as this awaiter is.
        /// </summary>
        [UsedImplicitly]
        private readonly TaskCompletionSource<TResult> _taskCompletionSource;
        private readonly Task<TResult> _task;
        /// <summary>
        /// Unallocated until a continuation is attached; IsAllocated also acts as the flag for one
        /// pending continuation.
        /// </summary>
        private GCHandle _gcHandle;

        public StrongTaskAwaiter([NotNull] TaskCompletionSource<TResult> taskCompletionSource)
        {
            _task = taskCompletionSource.Task;
            _taskCompletionSource = taskCompletionSource;
            _awaiter = _task.GetAwaiter();
        }

        public StrongTaskAwaiter([NotNull] Task<TResult> task)
        {
            _task = task;
            _awaiter = _task.GetAwaiter();
        }

        public bool IsCompleted => _task.IsCompleted;

        public StrongTaskAwaiter<TResult> GetAwaiter()
        {
            return this;
        }

        public TResult GetResult()
        {
            return _awaiter.GetResult();
        }

        private Action WrapContinuation(Action continuation)
        {
            // The handle is freed first, so it is released even if the continuation throws.
            Action wrapped = () =>
                             {
                                 _gcHandle.Free();
                                 continuation();
                             };
            // The pair holds both this awaiter and the wrapped delegate, so both stay reachable
            // through the handle until the task completes.
            _gcHandle = GCHandle.Alloc(new KeepAlivePair<StrongTaskAwaiter<TResult>, Action>(this, wrapped));
            return wrapped;
        }

        public void UnsafeOnCompleted([NotNull] Action continuation)
        {
            // Only one continuation may be pending; once the earlier one has run and freed the
            // handle, another can be attached.
            if (_gcHandle.IsAllocated)
                throw new InvalidOperationException("Continuation has already been attached.");

            _awaiter.UnsafeOnCompleted(WrapContinuation(continuation));
        }

        public void OnCompleted([NotNull] Action continuation)
        {
            if (_gcHandle.IsAllocated)
                throw new InvalidOperationException("Continuation has already been attached.");

            _awaiter.OnCompleted(WrapContinuation(continuation));
        }
    }

    /// <summary>
    /// Same mechanics as the generic class, for tasks without a result.
    /// </summary>
    public class StrongTaskAwaiter : ICriticalNotifyCompletion
    {
        private readonly TaskAwaiter _awaiter;
        [UsedImplicitly]
        private readonly TaskCompletionSource _taskCompletionSource;
        private readonly Task _task;
        private GCHandle _gcHandle;

        public StrongTaskAwaiter([NotNull] Task task)
        {
            _task = task;
            _awaiter = _task.GetAwaiter();
        }

        public StrongTaskAwaiter([NotNull] TaskCompletionSource taskCompletionSource)
        {
            _task = taskCompletionSource.Task;
            _taskCompletionSource = taskCompletionSource;
            _awaiter = _task.GetAwaiter();
        }

        public bool IsCompleted => _task.IsCompleted;

        public StrongTaskAwaiter GetAwaiter()
        {
            return this;
        }

        /// <summary>
        /// Through the TaskAwaiter, rethrows the task's exception or cancellation and otherwise
        /// returns nothing.
        /// </summary>
        public void GetResult()
        {
            _awaiter.GetResult();
        }

        private Action WrapContinuation(Action continuation)
        {
            Action wrapped = () =>
                             {
                                 _gcHandle.Free();
                                 continuation();
                             };
            _gcHandle = GCHandle.Alloc(new KeepAlivePair<StrongTaskAwaiter, Action>(this, wrapped));
            return wrapped;
        }

        public void UnsafeOnCompleted([NotNull] Action continuation)
        {
            if (_gcHandle.IsAllocated)
                throw new InvalidOperationException("Continuation has already been attached.");

            _awaiter.UnsafeOnCompleted(WrapContinuation(continuation));
        }

        public void OnCompleted([NotNull] Action continuation)
        {
            if (_gcHandle.IsAllocated)
                throw new InvalidOperationException("Continuation has already been attached.");

            _awaiter.OnCompleted(WrapContinuation(continuation));
        }
    }
}
