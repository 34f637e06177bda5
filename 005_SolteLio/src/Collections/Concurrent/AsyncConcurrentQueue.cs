using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Collections.Concurrent
{
    /// <summary>
    /// Represents a queue of elements that supports async dequeue operations.
    /// </summary>
    /// <typeparam name="T">The type of the elements in the collection.</typeparam>
    [SuppressTracing]
    public class AsyncConcurrentQueue<T>
        : DisposableObject
        , IProducerConsumerCollection<T>
    {
        /// <summary>
        /// The underlying queue.
        /// </summary>
        private readonly ConcurrentQueue<T> _items;

        /// <summary>
        /// The enqueue event.
        /// </summary>
        private readonly AsyncManualResetEvent _enqueueEvent = new AsyncManualResetEvent();

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncConcurrentQueue{T}"/> class.
        /// </summary>
        public AsyncConcurrentQueue()
            => _items = new ConcurrentQueue<T>();

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncConcurrentQueue{T}"/> class.
        /// </summary>
        /// <param name="collection">
        /// The collection whose elements are copied to the front of the queue.
        /// </param>
        public AsyncConcurrentQueue(IEnumerable<T> collection)
            => _items = new ConcurrentQueue<T>(collection);

        /// <summary>
        /// Disposes managed resources.
        /// </summary>
        protected override void OnDisposing()
        {
            // Only the event is disposed here; the underlying queue stays readable by callers that
            // still hold enumerators or snapshots.
            using (_enqueueEvent)
            {
                // NOTE: It's not safe to dispose the '_items',
                // thus disposes only the '_enqueueEvent'.
            }

            // The event is released before the base disposal runs, so later calls fail through
            // ThrowIfDisposed rather than on a disposed event.
            base.OnDisposing();
        }

        /// <inheritdoc/>
        public bool IsEmpty
            => _items.IsEmpty;

        /// <summary>
        /// Dequeues an element.
        /// </summary>
        /// <returns>
        /// The dequeued element.
        /// </returns>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        public Task<T> DequeueAsync()
            => DequeueAsync(CancellationToken.None);

        /// <summary>
        /// Dequeues an element.
        /// </summary>
        /// <param name="cancellationToken">
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// The dequeued element.
        /// </returns>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        public async Task<T> DequeueAsync(CancellationToken cancellationToken)
        {
            // One signal can wake several waiters while only one of them wins the item, so the
            // losers go back to waiting instead of returning nothing.
            while (true)
            {
                // TryDequeue throws ObjectDisposedException once disposed, which ends this loop
                // for callers still waiting.
                if (TryDequeue(out var item))
                {
                    return item;
                }

                // Cancellation surfaces here as OperationCanceledException; an item that is
                // already queued is still returned without ever checking the token.
                await WaitAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Adds the specified item to the queue.
        /// </summary>
        /// <param name="item">
        /// The item to be added.
        /// </param>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        public void Enqueue(T item)
        {
            ThrowIfDisposed();
            // The item is stored before the event is set, so a woken waiter always finds something
            // in the queue.
            _items.Enqueue(item);
            // The event stays set until a waiter resets it, so an Enqueue with no one waiting is
            // not lost.
            _enqueueEvent.Set();
        }

        /// <summary>
        /// Adds the specified collection of items to the queue.
        /// </summary>
        /// <param name="items">
        /// The items to be added.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// The argument is <see langword="null"/>.
        /// </exception>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        public void Enqueue([NotNull] IEnumerable<T> items)
        {
            ThrowIfDisposed();
            // A null sequence is rejected by the contract before this point. An empty sequence
            // still sets the event, and waiters simply re-check and wait again.
            items.ForEach(_items.Enqueue);
            // The event is set once, after the whole batch, so waiters wake once for the batch
            // rather than once per item.
            _enqueueEvent.Set();
        }

        /// <summary>
        /// Gets an awaiter used to await for the next enqueue operation.
        /// </summary>
        /// <returns>
        /// The awaiter.
        /// </returns>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        public TaskAwaiter GetAwaiter()
        {
            // Resetting before checking closes the race with Enqueue: an item added after the
            // check sets the event again, so the wake-up is not lost.
            _enqueueEvent.Reset();

            if (!_items.IsEmpty)
            {
                // The event is set again because this caller will not consume the item and other
                // waiters must still see it.
                _enqueueEvent.Set();
                return Task.CompletedTask.GetAwaiter();
            }

            // This path has no cancellation, so awaiting the queue directly only completes on the
            // next enqueue or fails on disposal.
            return WaitAsync(CancellationToken.None).GetAwaiter();
        }

        /// <inheritdoc/>
        public T[] ToArray()
        {
            ThrowIfDisposed();
            return _items.ToArray();
        }

        /// <inheritdoc/>
        public bool TryDequeue(out T result)
        {
            ThrowIfDisposed();
            return _items.TryDequeue(out result);
        }

        /// <inheritdoc/>
        public bool TryPeek(out T result)
        {
            ThrowIfDisposed();
            return _items.TryPeek(out result);
        }

        /// <summary>
        /// Waits until the queue is not empty.
        /// </summary>
        /// <param name="cancellationToken">
        /// The cancellation token which cancels the wait.
        /// </param>
        /// <returns>
        /// A task that represents the asynchronous wait operation.
        /// </returns>
        /// <exception cref="System.OperationCanceledException">
        /// The operation was canceled.
        /// </exception>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        public async Task WaitAsync(CancellationToken cancellationToken)
        {
            while (true)
            {
                // The event is reset first, then the queue is checked. Checking first could let an
                // enqueue land in the gap and then be cleared by the reset.
                _enqueueEvent.Reset();

                if (!_items.IsEmpty)
                {
                    // Whenever items remain, the event is left set so other waiters are not
                    // blocked while items are still present.
                    _enqueueEvent.Set();
                    break;
                }

                // A wake-up does not guarantee an item; another consumer may take it first, so the
                // loop checks again.
                await _enqueueEvent.WaitAsync(cancellationToken);
            }
        }

        #region IProducerConsumerCollection<T> Impl

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        void ICollection.CopyTo(System.Array array, int index)
        {
            ThrowIfDisposed();
            ((ICollection)_items).CopyTo(array, index);
        }

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        public int Count
        {
            get
            {
                ThrowIfDisposed();
                return _items.Count;
            }
        }

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        bool ICollection.IsSynchronized
        {
            get
            {
                ThrowIfDisposed();
                return ((ICollection)_items).IsSynchronized;
            }
        }

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        object ICollection.SyncRoot
        {
            get
            {
                ThrowIfDisposed();
                return ((ICollection)_items).SyncRoot;
            }
        }

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        IEnumerator IEnumerable.GetEnumerator()
        {
            ThrowIfDisposed();
            return ((IEnumerable)_items).GetEnumerator();
        }

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        public IEnumerator<T> GetEnumerator()
        {
            ThrowIfDisposed();
            return _items.GetEnumerator();
        }

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        public void CopyTo(T[] array, int index)
        {
            ThrowIfDisposed();
            _items.CopyTo(array, index);
        }

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        T[] IProducerConsumerCollection<T>.ToArray()
        {
            ThrowIfDisposed();
            return _items.ToArray();
        }

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        bool IProducerConsumerCollection<T>.TryAdd(T item)
        {
            ThrowIfDisposed();
            // Enqueue never rejects an item, so TryAdd always reports success.
            Enqueue(item);
            return true;
        }

        /// <inheritdoc/>
        /// <exception cref="System.ObjectDisposedException">
        /// The collection has been disposed.
        /// </exception>
        bool IProducerConsumerCollection<T>.TryTake(out T item)
        {
            ThrowIfDisposed();
            return TryDequeue(out item);
        }

        #endregion
    }
}
