/*
 * Runs a loop that drains a concurrent queue of items and hands them to one batch delegate, which
 * each constructor builds from a different callback shape. Enqueue adds items. ExecuteAsyncCore
 * removes them in passes, calling the delegate per item or per batch of up to _maxBatchSize, then
 * sets _emptyEvent and awaits the queue before the next pass. WaitUntilEmptyAsync relies on that
 * event, which is reset at the start of each pass and set at its end.
 */
using SolteLio.Collections.Concurrent;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    public sealed class QueueTask<T> : TaskCore
    {
        private readonly int _maxBatchSize;
        private readonly AsyncConcurrentQueue<T> _queue;
        /// <summary>
        /// Common shape that every constructor reduces its callback to; the per-item constructors
        /// wrap a loop over the sequence around their callback.
        /// </summary>
        private readonly Func<IEnumerable<T>, AsyncOptions, Task> _taskFunction;
        /// <summary>
        /// Reset while a pass drains the queue and set once that pass has finished, so waiters in
        /// WaitUntilEmptyAsync block during processing.
        /// </summary>
        private readonly AsyncManualResetEvent _emptyEvent;

        public QueueTask([NotNull] Action<T> action, [NotNull] TaskScheduler taskScheduler)
            : base(taskScheduler)
        {
            _queue = new AsyncConcurrentQueue<T>();
            _emptyEvent = new AsyncManualResetEvent();

            Name = GetName(action);

            _taskFunction = (x, _) =>
            {
                foreach (var item in x)
                    action(item);
                return Task.CompletedTask;
            };
            // A batch size of 1 makes ExecuteAsyncCore pass one-element arrays, so this loop runs
            // once per call.
            _maxBatchSize = 1;
        }

        public QueueTask([NotNull] Action<IEnumerable<T>> action,
            [NotNull] TaskScheduler taskScheduler,
            [GreaterThan(0)] int maxBatchSize)
            : base(taskScheduler)
        {
            _queue = new AsyncConcurrentQueue<T>();
            _emptyEvent = new AsyncManualResetEvent();

            Name = GetName(action);

            _taskFunction = (x, _) =>
            {
                action(x);
                return Task.CompletedTask;
            };
            _maxBatchSize = maxBatchSize;
        }

        public QueueTask([NotNull] Func<T, AsyncOptions, Task> taskFunction, [NotNull] TaskScheduler taskScheduler)
            : base(taskScheduler)
        {
            _queue = new AsyncConcurrentQueue<T>();
            _emptyEvent = new AsyncManualResetEvent();

            Name = GetName(taskFunction);

            _taskFunction = async (x, asyncOptions) =>
            {
                foreach (var item in x)
                    await taskFunction(item, asyncOptions);
            };
            _maxBatchSize = 1;
        }

        public QueueTask([NotNull] Func<IEnumerable<T>, AsyncOptions, Task> taskFunction,
            [NotNull] TaskScheduler taskScheduler,
            [GreaterThan(0)] int maxBatchSize)
            : base(taskScheduler)
        {
            _queue = new AsyncConcurrentQueue<T>();
            _emptyEvent = new AsyncManualResetEvent();

            Name = GetName(taskFunction);

            _taskFunction = taskFunction;
            _maxBatchSize = maxBatchSize;
        }

        protected override void OnDisposing()
        {
            // The empty using blocks dispose both members, the event first and the queue last,
            // before the base cleanup runs.
            using (_queue)
            using (_emptyEvent)
            {
            }
            base.OnDisposing();
        }

        public override string Name { get; }

        public void Enqueue(T item)
        {
            ThrowIfDisposed();

            _queue.Enqueue(item);
        }

        public void Enqueue([NotNull] IEnumerable<T> items)
        {
            ThrowIfDisposed();

            _queue.Enqueue(items);
        }

        protected override async Task ExecuteAsyncCore(AsyncOptions asyncOptions)
        {
            List<T> itemList = null;
            while (true)
            {
                asyncOptions.ThrowIfCancellationRequested();

                _emptyEvent.Reset();
                itemList = null;
                while (_queue.TryDequeue(out var item))
                {
                    if (_maxBatchSize == 1)
                    {
                        await _taskFunction(new[] {item}, asyncOptions);
                    }
                    else
                    {
                        // A new list is made for each batch and never reused, so the delegate may
                        // keep the one it receives. With a batch size of 3 and 7 queued items,
                        // lists of 3 and 3 are sent from here.
                        if (itemList == null)
                            itemList = new List<T>(_maxBatchSize);
                        itemList.Add(item);
                        if (itemList.Count >= _maxBatchSize)
                        {
                            await _taskFunction(itemList, asyncOptions);
                            itemList = null;
                        }
                    }
                }

                // Sends the leftover partial batch, the single item in the example above, before
                // the pass ends.
                if (itemList != null)
                    await _taskFunction(itemList, asyncOptions);
                _emptyEvent.Set();
                await _queue.WaitAsync(asyncOptions);
            }
        }

        public async Task WaitUntilEmptyAsync(AsyncOptions asyncOptions)
        {
            if (asyncOptions == null) throw new ArgumentNullException(nameof(asyncOptions));
        
            // Loops because items enqueued after the event was set leave the queue non-empty; the
            // next pass resets the event, and the wait repeats.
            do
                await _emptyEvent.WaitAsync(asyncOptions);
            while (!_queue.IsEmpty);
        }
    }
}
