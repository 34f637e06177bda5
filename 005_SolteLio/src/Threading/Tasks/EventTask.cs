using System;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// Runs its function each time it is Set: sets that come while a run is going on are joined
    /// into one more run after it, so the function never runs twice at once and never misses a set.
    /// </summary>
    public sealed class EventTask : TaskCore
    {
        public static EventTask StartNew(Func<AsyncOptions, Task> taskFunction)
        {
            return Guard.New(() => new EventTask(taskFunction, DefaultSchedulerFunction()))
                .Do(x => x.Start())
                .Get();
        }

        public static EventTask StartNew(Func<AsyncOptions, Task> taskFunction, TaskScheduler taskScheduler)
        {
            return Guard.New(() => new EventTask(taskFunction, taskScheduler ?? DefaultSchedulerFunction()))
                .Do(x => x.Start())
                .Get();
        }

        public static EventTask StartNew(Func<AsyncOptions, Task> taskFunction, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new EventTask(taskFunction, DefaultSchedulerFunction()))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }

        public static EventTask StartNew(Func<AsyncOptions, Task> taskFunction, TaskScheduler taskScheduler, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new EventTask(taskFunction, taskScheduler ?? DefaultSchedulerFunction()))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }

        /// <summary>
        /// Runs the synchronous <paramref name="action"/> each time the task is Set.
        /// </summary>
        public static EventTask StartNew([NotNull] Action action, [NotNull] Faultable faultable)
        {
            return StartNew(_ =>
            {
                action();
                return Task.CompletedTask;
            }, faultable);
        }

        private readonly AsyncManualResetEvent _event = new AsyncManualResetEvent(false);
        private readonly Func<AsyncOptions, Task> _taskFunction;

        public EventTask([NotNull] Func<AsyncOptions, Task> taskFunction, [NotNull] TaskScheduler taskScheduler)
            : base(taskScheduler)
        {
            Name = GetName(taskFunction);
            _taskFunction = taskFunction;
        }

        public override string Name { get; }

        /// <summary>
        /// Asks for one more run.
        /// </summary>
        public void Set() => _event.Set();

        protected override void OnDisposing()
        {
            // The run is cancelled before the event is released, so it ends as cancelled rather
            // than faulted by the disposed event.
            base.OnDisposing();
            using (_event)
            {
            }
        }

        protected override async Task ExecuteAsyncCore(AsyncOptions asyncOptions)
        {
            while (true)
            {
                await _event.WaitAsync(asyncOptions.CancellationToken).ConfigureAwait(false);

                // Reset before the run, so a set during the run causes the next one.
                _event.Reset();
                await _taskFunction(asyncOptions).ConfigureAwait(false);
            }
        }
    }
}
