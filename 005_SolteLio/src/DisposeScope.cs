using System.Collections.Concurrent;
using SolteLio.Threading;

namespace SolteLio
{
    /// <summary>
    /// Provides disposal ability to allocated objects until completed.
    /// </summary>
    public sealed class DisposeScope : IDisposable
    {
        private readonly InterlockedFlag _isCompleted = new InterlockedFlag();
        private readonly InterlockedFlag _isDisposed = new InterlockedFlag();
        /// <summary>
        /// ConcurrentStack enumerates the most recently pushed item first, so ForEach receives
        /// resources in reverse order of adding.
        /// </summary>
        private readonly ConcurrentStack<IDisposable> _items = new ConcurrentStack<IDisposable>();

        /// <summary>
        /// Disposes the allocated resources unless the method <seealso cref="Complete()"/> was called; in that case, the resources are not disposed. 
        /// </summary>
        /// <exception cref="ObjectDisposedException"/>
        public void Dispose()
        {
            // TrySet lets only the first call proceed. Later or concurrent calls return without
            // doing anything.
            if (_isDisposed.TrySet() == false)
            {
                return;
            }

            // After Complete the stack is empty, so nothing is disposed here and the resources
            // stay with the caller.
            using (Disposable.ForEach(_items))
            {
            }
        }

        /// <summary>
        /// Allocates an instance of <see cref="IDisposable"/> which will be automatically disposed then the instance of
        /// <see cref="DisposeScope"/> is disposed.
        /// </summary>
        /// <typeparam name="T">Type of resource to allocate.</typeparam>
        /// <param name="allocator">
        /// Allocation function to use to create the item. If the function raises an exception, it is
        /// propagated back to the caller and the returned item is disposed prior to the method returning.
        /// </param>
        /// <param name="actions">
        /// Optional initialization actions that are executed after creating the resource, e.g. to set properties.
        /// </param>
        /// <returns>An instance of <see cref="IDisposable"/> which can be used normally.</returns>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ObjectDisposedException"/>
        /// <exception cref="InvalidOperationException"/>
        public T Add<T>([NotNull] Func<T> allocator, [NotNull] params Action<T>[] actions)
            where T : class, IDisposable
        {
            Validate.Argument.IsNotNull(allocator, nameof(allocator));
            Validate.Argument.IsNotNull(actions, nameof(actions));
            // Both checks run before the allocator, so a disposed or completed scope never creates
            // a resource.
            ThrowIfDisposed();
            ThrowIfCompleted();
            // The allocator runs outside the try, so if it throws there is no resource to dispose
            // and the exception simply propagates.
            T resource = allocator();
            try
            {
                // If an initialization action throws, the resource is never pushed and the catch
                // disposes it before rethrowing.
                foreach (var action in actions)
                {
                    action(resource);
                }

                _items.Push(resource);
                // This second check catches a Dispose that ran concurrently after the first check.
                // The throw then sends the resource to the catch rather than leaving it in a scope
                // whose items were already disposed.
                ThrowIfDisposed();
                return resource;
            }
            catch
            {
                // T is a class, so the allocator may have returned null.
                resource?.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Allocates an instance of <see cref="IDisposable"/> which will be automatically disposed then the instance of
        /// <see cref="DisposeScope"/> is disposed.
        /// </summary>
        /// <typeparam name="T">Type of resource to allocate.</typeparam>
        /// <param name="allocator">
        /// Allocation function to use to create the item. If the function raises an exception, it is
        /// propagated back to the caller and the returned item is disposed prior to the method returning.
        /// </param>
        /// <param name="actions">
        /// Optional initialization actions that are executed after creating the resource, e.g. to set properties.
        /// </param>
        /// <returns>An instance of <see cref="IDisposable"/> which can be used normally.</returns>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ObjectDisposedException"/>
        /// <exception cref="InvalidOperationException"/>
        [Trace(AttributeExclude = true)]
        public async Task<T> AddAsync<T>([NotNull] Func<Task<T>> allocator, [NotNull] params Action<T>[] actions)
            where T : class, IDisposable
        {
            Validate.Argument.IsNotNull(allocator, nameof(allocator));
            Validate.Argument.IsNotNull(actions, nameof(actions));
            ThrowIfDisposed();
            ThrowIfCompleted();
            // Only the allocator is awaited; the rest runs as in Add, with the same checks and the
            // same disposal on failure.
            T resource = await allocator().ConfigureAwait(false);
            try
            {
                foreach (var action in actions)
                {
                    action(resource);
                }

                _items.Push(resource);
                // This is the same recheck against a concurrent Dispose as in Add.
                ThrowIfDisposed();
                return resource;
            }
            catch
            {
                resource?.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Marks this instance as completed and thus the allocated resources will NOT be disposed when <see cref="Dispose"/>
        /// is called.
        /// </summary>
        public void Complete()
        {
            ThrowIfDisposed();
            ThrowIfCompleted();
            _isCompleted.Set();
            // Clearing drops the references so that a later Dispose finds nothing to release.
            _items.Clear();
        }

        /// <summary>
        /// Marks this instance as completed and thus the allocated resources will NOT be disposed when <see cref="Dispose"/>
        /// is called.
        /// </summary>
        /// <typeparam name="T">Type of resource to marked as completed and return.</typeparam>
        /// <param name="result">Resource to marked as completed and return.</param>
        public T Complete<T>(T result)
        {
            ThrowIfDisposed();
            ThrowIfCompleted();
            _isCompleted.Set();
            _items.Clear();
            return result;
        }

        /// <summary>
        /// Marks this instance as completed and the result of this function is returned.
        /// </summary>
        /// <param name="resultFunction">Function raising the result of this function after marking this instance completed.</param>
        public TResult Complete<TResult>([NotNull] Func<TResult> resultFunction)
        {
            Validate.Argument.IsNotNull(resultFunction, nameof(resultFunction));
            ThrowIfDisposed();
            ThrowIfCompleted();
            // The result function runs before the scope is marked completed. If it throws, the
            // scope stays uncompleted and Dispose still releases every resource.
            var result = resultFunction();
            _isCompleted.Set();
            _items.Clear();
            return result;
        }

        private void ThrowIfCompleted()
        {
            if (_isCompleted)
            {
                throw new InvalidOperationException("This instance is completed.");
            }
        }

        private void ThrowIfDisposed()
        {
            Validate.Object.IsNotDisposed(this, _isDisposed);
        }
    }
}
