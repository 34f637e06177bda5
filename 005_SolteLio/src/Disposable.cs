/*
 * Combines IDisposable resources into one owner that disposes them in reverse order of addition,
 * and offers static factories for common disposal wrappers. Each instance holds a single
 * reference, swapped by compare-exchange. It starts at a no-op Empty sentinel, then becomes the
 * first added value or a DisposableChain whose parent is the previous content, and ends as the
 * Disposed sentinel. Add after disposal disposes the new values at once instead of storing them.
 * The lazily created CancellationToken is registered through Add, so disposal cancels it, and
 * WaitAsync uses it to end waits when the owner is disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Linq;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio
{
    public sealed class Disposable : IDisposable, IEnumerable<IDisposable>
    {
        /// <summary>
        /// Created only on the first read of CancellationToken, so instances that never hand out a
        /// token allocate no source.
        /// </summary>
        private readonly InterlockedReference<CancellationTokenSource> _cancellationTokenSource = new InterlockedReference<CancellationTokenSource>();
        /// <summary>
        /// Set through Guard by the nested wrappers, and counted by IsDisposed as disposal even
        /// while _disposable is not yet the Disposed sentinel.
        /// </summary>
        private readonly InterlockedFlag _guard = new InterlockedFlag();

        /// <summary>
        /// Disposed, Empty and Null are separate NullDisposable objects, so ReferenceEquals can
        /// tell the three states apart even though all of them do nothing.
        /// </summary>
        private static readonly IDisposable Disposed;
        private static readonly IDisposable Empty;

        /// <summary>
        /// Returned by the factories for null or empty input, so callers can always dispose the
        /// result without a null check.
        /// </summary>
        public static readonly IDisposable Null;

        /// <summary>
        /// Empty marks an instance to which nothing has been added; Add replaces it directly when
        /// given a single value, without building a chain.
        /// </summary>
        private IDisposable _disposable = Empty;

        static Disposable()
        {
            Disposed = new NullDisposable();
            Empty = new NullDisposable();
            Null = new NullDisposable();
        }

        public void Dispose()
        {
            // Only the caller that swaps out a value other than Disposed disposes it, so
            // concurrent or repeated Dispose calls dispose the content once.
            var disposable = Interlocked.Exchange(ref _disposable, Disposed);
            if (!ReferenceEquals(disposable, Disposed))
            {
                disposable.Dispose();
            }
        }

        public CancellationToken CancellationToken
        {
            get
            {
                // Compare-exchanging null with null leaves the field as it is and only reads it.
                var cancellationTokenSource = _cancellationTokenSource.CompareExchange(null, null);
                if (cancellationTokenSource == null)
                {
                    cancellationTokenSource = new CancellationTokenSource();
                    // A non-null result means another thread installed a source first, so the one
                    // built here is thrown away and the installed one is used.
                    var result = _cancellationTokenSource.CompareExchange(cancellationTokenSource, null);
                    if (result != null)
                    {
                        cancellationTokenSource.Dispose();
                        cancellationTokenSource = result;
                    }
                    else
                    {
                        // Disposing this instance cancels the source and then disposes it. If the
                        // instance is already disposed, Add runs this delegate at once, so the
                        // source is canceled and disposed before its Token is read.
                        Add
                        (
                        	Delegate
                        	(
                        		() =>
                        		{
				                    using (cancellationTokenSource)
				                    {
				                        cancellationTokenSource.Cancel();
				                    }
				                }
				            )
				        );
                    }
                }

                // Reading Token from a disposed source throws ObjectDisposedException, which
                // happens when disposal came first. In that case an already-canceled token is
                // returned instead.
                try
                {
                    return cancellationTokenSource.Token;
                }
                catch (ObjectDisposedException)
                {
                    return new CancellationToken(true);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        public bool IsDisposed
        {
            // True once Guard has been set or Dispose has swapped in the Disposed sentinel.
            get { return _guard || ReferenceEquals(Disposed, Interlocked.CompareExchange(ref _disposable, null, null)); }
        }

        public static IDisposable As(object value)
        {
            // Objects that are not IDisposable yield the no-op Null, so the result can be disposed
            // unconditionally.
            return value as IDisposable ?? Null;
        }

        public static IDisposable AsStrong(
            [NotNull] IDisposable disposable)
        {
            // The wrapper pins itself with a GCHandle until disposed, keeping it reachable even
            // when no caller holds a reference.
            return new StrongDisposable(disposable);
        }

        public static IDisposable Capture(IDisposable disposable)
        {
            return disposable ?? Null;
        }

        public static IDisposable Delegate([NotNull] Action action)
        {
            return new DelegateDisposable(action);
        }

        public static IDisposable Delegate([NotNull] Action<bool> action)
        {
            return new DelegateFinalizingDisposable(action);
        }

        public static IDisposable ForEach<T>(IEnumerable<T> values)
          where T : class
        {
            // IsEmpty is evaluated here at creation, while the elements themselves are enumerated
            // only when the result is disposed.
            if ((values == null) || values.IsEmpty())
            {
                return Null;
            }

            return new DelegateDisposable(() =>
            {
                Lazy<List<Exception>> exceptions = new Lazy<List<Exception>>();
                // Elements that are not IDisposable are skipped. A throwing Dispose does not stop
                // the loop, so every element gets its turn before all collected exceptions are
                // thrown together.
                foreach (T value in values)
                {
                    try
                    {
                        (value as IDisposable)?.Dispose();
                    }
                    catch (Exception exception)
                    {
                        exceptions.Value.Add(exception);
                    }
                }

                if (exceptions.IsValueCreated)
                {
                    throw new AggregateException(exceptions.Value);
                }
            });
        }

        public static IDisposable Join(params IDisposable[] values)
        {
            if ((values == null) || (values.Length == 0))
            {
                return Null;
            }

            // The Null parent makes the chain dispose only the given values, last to first. A null
            // entry makes its Dispose call throw, and that exception is collected with the others.
            return new DisposableChain(Null, values);
        }

        public static IDisposable Join(IEnumerable<IDisposable> values)
        {
            if ((values == null) || (!values.Any()))
            {
                return Null;
            }

            return new DisposableChain(Null, values.ToArray());
        }

        public static IDisposable Once(IDisposable disposable)
        {
            if (disposable == null)
            {
                return Null;
            }

            return new OnceDisposable(disposable);
        }

        public static IDisposable TrySetCanceled([NotNull] TaskCompletionSource taskCompletionSource)
        {
            // The finalizing wrapper also runs on finalization, so the task is still canceled if
            // the returned object is collected without being disposed.
            return new DelegateFinalizingDisposable(_ => taskCompletionSource.TrySetCanceled());
        }

        public static IDisposable TrySetCanceled<TResult>([NotNull] System.Threading.Tasks.TaskCompletionSource<TResult> taskCompletionSource)
        {
            return new DelegateFinalizingDisposable(_ => taskCompletionSource.TrySetCanceled());
        }

        public static IDisposable TrySetException([NotNull] TaskCompletionSource taskCompletionSource, [NotNull] Exception exception)
        {
            return new DelegateFinalizingDisposable
            (
                _ =>
                {
                    // Skips setting the exception once the task has already completed.
                    if (!taskCompletionSource.Task.IsCompleted)
                    {
                        taskCompletionSource.TrySetException(exception);
                        taskCompletionSource.Task.IgnoreFaulted();
                    }
                }
            );
        }

        public static IDisposable TrySetException<TResult>([NotNull] System.Threading.Tasks.TaskCompletionSource<TResult> taskCompletionSource, [NotNull] Exception exception)
        {
            return new DelegateFinalizingDisposable
            (
                _ =>
                {
                    if (!taskCompletionSource.Task.IsCompleted)
                    {
                        taskCompletionSource.TrySetException(exception);
                        taskCompletionSource.Task.IgnoreFaulted();
                    }
                }
            );
        }

        public static IDisposable TrySetResult([NotNull] TaskCompletionSource taskCompletionSource)
        {
            return new DelegateFinalizingDisposable(_ => taskCompletionSource.TrySetResult());
        }

        public static IDisposable TrySetResult<TResult>([NotNull] System.Threading.Tasks.TaskCompletionSource<TResult> taskCompletionSource, TResult result)
        {
            return new DelegateFinalizingDisposable(_ => taskCompletionSource.TrySetResult(result));
        }

        public static IDisposable WithFinalizer(IDisposable value)
        {
            if (value == null)
            {
                return Null;
            }
            // Disposes the value on Dispose or, if that never happens, when the wrapper is
            // finalized.
            return new DelegateFinalizingDisposable(_ => value.Dispose());
        }

        /// <summary>
        /// Chains the specified value to the instance.
        /// </summary>
        /// <typeparam name="T">The type of the argument.</typeparam>
        /// <param name="function">The function.</param>
        /// <returns>The argument.</returns>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        public T Add <T> ([NotNull] Func<T> function)
            where T : IDisposable
        {
            // The result is still returned when this instance is already disposed, but by then Add
            // has already disposed it.
            T result = function();
            Add(result);
            return result;
        }

        /// <summary>
        /// Chains the specified disposables to the instance.
        /// </summary>
        /// <param name="values">The disposables.</param>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        public void Add([NotNull] IEnumerable <IDisposable> values)
        {
            // ToArray takes a snapshot, so later changes to the sequence do not affect the stored
            // chain.
            Add(values.ToArray());
        }

        /// <summary>
        /// Chains the specified disposables to the instance.
        /// </summary>
        /// <param name="values">The disposables.</param>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        public void Add(
            [NotNull] params IDisposable[] values)
        {
            if ((values == null) || (values.Length == 0))
            {
                return;
            }

            while (true)
            {
                // Snapshot of the current content; the compare-exchange below installs the new
                // content only if nothing changed since this read.
                var originalDisposable = Interlocked.CompareExchange(ref _disposable, null, null);
                IDisposable newDisposable = null;
                try
                {
                    if (ReferenceEquals(originalDisposable, Disposed))
                    {
                        // The instance is already disposed, so the new values are disposed right
                        // away, last first, as a chain would dispose them.
                        for (int i = (values.Length - 1); (i >= 0); --i)
                        {
                            values[i].Dispose();
                        }
                        break;
                    }

                    if (ReferenceEquals(originalDisposable, Empty) && (values.Length == 1))
                    {
                        // For example, Add(a) on a fresh instance stores a itself. A following
                        // Add(b, c) stores chain(parent a, [b, c]), and disposal then runs c, b,
                        // then a.
                        newDisposable = values[0];
                    }
                    else
                    {
                        newDisposable = new DisposableChain(originalDisposable, values);
                    }

                    // When another thread changed the content in the meantime, the loop retries
                    // with a fresh snapshot, and the chain built in this pass is discarded without
                    // being disposed.
                    if (ReferenceEquals(originalDisposable, Interlocked.CompareExchange(ref _disposable, newDisposable, originalDisposable)))
                    {
                        break;
                    }
                }
                catch
                {
                    newDisposable?.Dispose();
                    throw;
                }
            }
        }

        public bool Guard()
        {
            // The wrappers below run their work only when this returns true. Setting the flag also
            // makes IsDisposed report true.
            return _guard.TrySet();
        }

        /// <summary>
        /// Throws an <see cref="System.ObjectDisposedException"/> for the specified value if this instance is disposed.
        /// </summary>
        /// <exception cref="ObjectDisposedException">This instance is disposed.</exception>
        public void ThrowIfDisposed(object value)
        {
            Validate.Object.IsNotDisposed(value, IsDisposed);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the chained <see cref="IDisposable"/> unless nested. In such case only the root-most instances are enumerated. Please note that instance availability is not guaranteed.
        /// </summary>
        /// <returns>The enumerator.</returns>
        public IEnumerator <IDisposable> GetEnumerator()
        {
            // Reads the field without an interlocked read. A fresh instance yields the Empty
            // sentinel as its single element, and a disposed one yields Disposed.
            return MaybeEnumerate(_disposable).GetEnumerator();
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Task WaitAsync(
            [NotNull] object value,
            [NotNull] TaskCompletionSource taskCompletionSource)
        {
            return WaitAsync(value, taskCompletionSource.Task);
        }

        public Task<TResult> WaitAsync<TResult>(
            [NotNull] object value,
            [NotNull] System.Threading.Tasks.TaskCompletionSource<TResult> taskCompletionSource)
        {
            return WaitAsync(value, taskCompletionSource.Task);
        }

        public async Task WaitAsync(
            [NotNull] object value,
            [NotNull] Task task)
        {
            try
            {
                // Reading CancellationToken creates and registers the source if needed, so
                // disposing this instance cancels the wait.
                await task.WaitAsync(CancellationToken);
            }
            catch (OperationCanceledException)
            {
                // Any OperationCanceledException, whether from disposal or from the task itself,
                // first goes through ThrowIfDisposed, and is rethrown unchanged when it does not
                // throw.
                ThrowIfDisposed(value);
                throw;
            }
        }

        public async Task<TResult> WaitAsync <TResult>(
            [NotNull] object value,
            [NotNull] Task <TResult> task)
        {
            try
            {
                // Waits through the non-generic overload with the disposal token, then awaits the
                // task, which has already finished, to get its result or exception.
                await ((Task)task).WaitAsync(CancellationToken);
                return await task;
            }
            catch (OperationCanceledException)
            {
                ThrowIfDisposed(value);
                throw;
            }
        }

        private class DelegateDisposable : IDisposable
        {
            private readonly Action _action;
            private readonly Disposable _disposable = new Disposable();

            public DelegateDisposable(Action action)
            {
                _action = action;
            }

            public void Dispose()
            {
                // The action runs only when Guard returns true, and the inner instance is disposed
                // afterward even if the action throws.
                if (_disposable.Guard())
                {
                    using (_disposable)
                    {
                        _action();
                    }
                }
            }
        }

        private class DelegateFinalizingDisposable : IDisposable
        {
            private readonly Action <bool> _action;
            private readonly Disposable _disposable = new Disposable();

            public DelegateFinalizingDisposable(Action <bool> action)
            {
                _action = action;
            }

            private void Dispose(bool disposing)
            {
                if (_disposable.Guard())
                {
                    using (_disposable)
                    {
                        // disposing is true from Dispose and false from the finalizer. The task
                        // helpers ignore it.
                        _action(disposing);
                    }
                }
            }

            public void Dispose()
            {
                Dispose(true);
                // After an explicit Dispose the finalizer is no longer needed, so a finalization
                // pass cannot run the action a second time.
                GC.SuppressFinalize(this);
            }

            ~DelegateFinalizingDisposable()
            {
                Dispose(false);
            }
        }

        private class DisposableChain : IDisposable, IEnumerable <IDisposable>
        {
            /// <summary>
            /// The content before this chain was built. It can itself be a chain, which makes
            /// successive Add calls a nested list.
            /// </summary>
            private readonly IDisposable _parent;
            private readonly IDisposable[] _values;

            public DisposableChain(IDisposable parent, IDisposable[] values)
            {
                _parent = parent;
                _values = values;
            }

            public void Dispose()
            {
                Lazy <List<Exception>> exceptions = new Lazy <List<Exception>>();
                // Values are disposed last to first, and the parent after them, so later additions
                // are released before earlier ones. A failure in one does not stop the others.
                for (int i = (_values.Length - 1); (i >= 0); --i)
                {
                    try
                    {
                        _values[i].Dispose();
                    }
                    catch (AggregateException exception)
                    {
                        // AggregateExceptions are unwrapped one level, so nested chains report a
                        // single flat list, not nested aggregates.
                        exceptions.Value.AddRange(exception.InnerExceptions);
                    }
                    catch (Exception exception)
                    {
                        exceptions.Value.Add(exception);
                    }
                }

                try
                {
                    // A null parent makes this using a no-op.
                    using (_parent)
                    {}
                }
                catch (AggregateException exception)
                {
                    exceptions.Value.AddRange(exception.InnerExceptions);
                }
                catch (Exception exception)
                {
                    exceptions.Value.Add(exception);
                }

                if (exceptions.IsValueCreated)
                {
                    throw new AggregateException(exceptions.Value);
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public IEnumerator <IDisposable> GetEnumerator()
            {
                // Enumerates in order of addition, the parent first, which is the reverse of the
                // disposal order. Nested chains are flattened through MaybeEnumerate.
                foreach (IDisposable disposable in MaybeEnumerate(_parent))
                {
                    yield return disposable;
                }
                foreach (IDisposable value in _values)
                {
                    foreach (IDisposable disposable in MaybeEnumerate(value))
                    {
                        yield return disposable;
                    }
                }
            }
        }

        private class NullDisposable : IDisposable
        {
            public void Dispose()
            {}
        }

        private class OnceDisposable : IDisposable
        {
            private readonly Disposable _disposable = new Disposable();

            public OnceDisposable(IDisposable disposable)
            {
                // The wrapped value is added to a fresh inner instance, so it becomes that
                // instance's content and is disposed when the inner instance is.
                _disposable.Add(disposable);
            }

            public void Dispose()
            {
                // Disposes the inner instance, and with it the wrapped value, only when Guard
                // returns true.
                if (_disposable.Guard())
                {
                    using (_disposable)
                    {}
                }
            }
        }

        private class StrongDisposable : DisposableObject
        {
            private readonly IDisposable _disposable;
            private GCHandle _handle;

            public StrongDisposable(IDisposable disposable)
            {
                _disposable = disposable;
                // A normal handle to itself roots this object, so it stays alive until OnDisposing
                // frees the handle.
                _handle = GCHandle.Alloc(this);
            }

            protected override void OnDisposing()
            {
                // Freeing the handle inside the using means the wrapped value is disposed even if
                // Free throws, and the base class runs last.
                using (_disposable)
                {
                    _handle.Free();
                }

                base.OnDisposing();
            }
        }

        private static IEnumerable <IDisposable> MaybeEnumerate(IDisposable disposable)
        {
            // Anything that enumerates disposables, including a Disposable or a chain, is expanded
            // recursively into its leaf elements. Any other value, even null, is yielded as it is.
            if (disposable is IEnumerable <IDisposable> disposables)
            {
                foreach (var disposable2 in disposables)
                {
                    foreach (var item in MaybeEnumerate(disposable2))
                    {
                        yield return item;
                    }
                }
            }
            else
            {
                yield return disposable;
            }
        }
    }
}
