/*
 * Runs a caller-supplied function over and over on a task scheduler, pausing between runs for
 * periods chosen by a wait strategy. The StartNew overloads build an instance, optionally hand it
 * to a Faultable, start it and return it. The constructors turn a plain Action into the same async
 * function shape. ExecuteAsyncCore holds the loop: it runs the function, then asks the strategy
 * for the next pause using a WaitState that advances after each pause. The loop stops on a
 * negative pause, on cancellation or on an exception from the function.
 */
using SolteLio.Annotations;
using System;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// All repeated work happens inside ExecuteAsyncCore; the scheduler is handed to TaskCore
    /// through the base constructor.
    /// </summary>
    public sealed class RecurringTask : TaskCore
    {
        /// <summary>
        /// Every run goes through this delegate; the Action constructor stores a wrapper here, so
        /// the loop awaits one shape however the work was supplied.
        /// </summary>
        private readonly Func<AsyncOptions, Task> _taskFunction;
        private readonly IWaitStrategy _waitStrategy;
        /// <summary>
        /// Mutable: it starts fresh, is read by the strategy before each pause and is replaced by
        /// Next() after it, so the first GetNextPeriod call sees the initial state.
        /// </summary>
        private WaitState _waitState = new WaitState();

        /// <summary>
        /// Basic form: default scheduler and the caller's wait strategy; the instance is started
        /// before it is returned.
        /// </summary>
        public static RecurringTask StartNew(Func<AsyncOptions, Task> taskFunction, IWaitStrategy waitStrategy)
        {
            return Guard.New(() => new RecurringTask(taskFunction, DefaultSchedulerFunction(), waitStrategy))
                        .Do(x => x.Start())
                        .Get();
        }

        /// <summary>
        /// Same as above, but in the chain the new instance is passed to faultable.TryFaultWith
        /// before the Start step; faultable must not be null.
        /// </summary>
        public static RecurringTask StartNew(Func<AsyncOptions, Task> taskFunction, IWaitStrategy waitStrategy, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new RecurringTask(taskFunction, DefaultSchedulerFunction(), waitStrategy))
                        .Do(faultable.TryFaultWith)
                        .Do(x => x.Start())
                        .Get();
        }

        /// <summary>
        /// The TimeSpan overloads turn the interval into WaitStrategy.Fixed(interval) and otherwise
        /// match the strategy overloads.
        /// </summary>
        public static RecurringTask StartNew(Func<AsyncOptions, Task> taskFunction, TimeSpan interval)
        {
            return Guard.New(() => new RecurringTask(taskFunction, DefaultSchedulerFunction(), WaitStrategy.Fixed(interval)))
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Func<AsyncOptions, Task> taskFunction, TimeSpan interval, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new RecurringTask(taskFunction, DefaultSchedulerFunction(), WaitStrategy.Fixed(interval)))
                        .Do(faultable.TryFaultWith)
                        .Do(x => x.Start())
                        .Get();
        }

        /// <summary>
        /// The Action overloads mirror the function ones; the action runs synchronously inside the
        /// loop through the wrapper built in the constructor.
        /// </summary>
        public static RecurringTask StartNew(Action action, IWaitStrategy waitStrategy)
        {
            return Guard.New(() => new RecurringTask(action, DefaultSchedulerFunction(), waitStrategy))
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Action action, IWaitStrategy waitStrategy, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new RecurringTask(action, DefaultSchedulerFunction(), waitStrategy))
                        .Do(faultable.TryFaultWith)
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Action action, TimeSpan interval)
        {
            return Guard.New(() => new RecurringTask(action, DefaultSchedulerFunction(), WaitStrategy.Fixed(interval)))
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Action action, TimeSpan interval, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new RecurringTask(action, DefaultSchedulerFunction(), WaitStrategy.Fixed(interval)))
                        .Do(faultable.TryFaultWith)
                        .Do(x => x.Start())
                        .Get();
        }

        /// <summary>
        /// The scheduler overloads fall back to DefaultSchedulerFunction() when taskScheduler is
        /// null, so passing null behaves like the shorter overloads.
        /// </summary>
        public static RecurringTask StartNew(Func<AsyncOptions, Task> taskFunction, TaskScheduler taskScheduler, IWaitStrategy waitStrategy)
        {
            return Guard.New(() => new RecurringTask(taskFunction, taskScheduler ?? DefaultSchedulerFunction(), waitStrategy))
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Func<AsyncOptions, Task> taskFunction, TaskScheduler taskScheduler, IWaitStrategy waitStrategy, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new RecurringTask(taskFunction, taskScheduler ?? DefaultSchedulerFunction(), waitStrategy))
                        .Do(faultable.TryFaultWith)
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Func<AsyncOptions, Task> taskFunction, TaskScheduler taskScheduler, TimeSpan interval)
        {
            return Guard.New(() => new RecurringTask(taskFunction, taskScheduler ?? DefaultSchedulerFunction(), WaitStrategy.Fixed(interval)))
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Func<AsyncOptions, Task> taskFunction, TaskScheduler taskScheduler, TimeSpan interval, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new RecurringTask(taskFunction, taskScheduler ?? DefaultSchedulerFunction(), WaitStrategy.Fixed(interval)))
                        .Do(faultable.TryFaultWith)
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Action action, TaskScheduler taskScheduler, IWaitStrategy waitStrategy)
        {
            return Guard.New(() => new RecurringTask(action, taskScheduler ?? DefaultSchedulerFunction(), waitStrategy))
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Action action, TaskScheduler taskScheduler, IWaitStrategy waitStrategy, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new RecurringTask(action, taskScheduler ?? DefaultSchedulerFunction(), waitStrategy))
                        .Do(faultable.TryFaultWith)
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Action action, TaskScheduler taskScheduler, TimeSpan interval)
        {
            return Guard.New(() => new RecurringTask(action, taskScheduler ?? DefaultSchedulerFunction(), WaitStrategy.Fixed(interval)))
                        .Do(x => x.Start())
                        .Get();
        }

        public static RecurringTask StartNew(Action action, TaskScheduler taskScheduler, TimeSpan interval, [NotNull] Faultable faultable)
        {
            return Guard.New(() => new RecurringTask(action, taskScheduler ?? DefaultSchedulerFunction(), WaitStrategy.Fixed(interval)))
                        .Do(faultable.TryFaultWith)
                        .Do(x => x.Start())
                        .Get();
        }

        /// <summary>
        /// Wraps the action in a function that ignores the options and returns Task.CompletedTask;
        /// an exception thrown by the action therefore surfaces at the await in the loop and ends
        /// it.
        /// </summary>
        public RecurringTask([NotNull] Action action, [NotNull] TaskScheduler taskScheduler, [NotNull] IWaitStrategy waitStrategy) : base(taskScheduler)
        {
            // Name is computed once from the delegate here and never changes afterwards.
            Name = GetName(action);
            _taskFunction = _ =>
                            {
                                action();
                                return Task.CompletedTask;
                            };
            _waitStrategy = waitStrategy;
        }

        /// <summary>
        /// The function receives the same AsyncOptions the loop uses, so it can observe
        /// cancellation itself during a run.
        /// </summary>
        public RecurringTask([NotNull] Func<AsyncOptions, Task> taskFunction, [NotNull] TaskScheduler taskScheduler, [NotNull] IWaitStrategy waitStrategy) : base(taskScheduler)
        {
            Name = GetName(taskFunction);
            _taskFunction = taskFunction;
            _waitStrategy = waitStrategy;
        }

        public override string Name { get; }

        /// <summary>
        /// Order of each cycle: cancellation check, run, ask for the pause, pause, then advance the
        /// state.
        /// </summary>
        protected override async Task ExecuteAsyncCore(AsyncOptions asyncOptions)
        {
            while (true)
            {
                // Checked before each run, so a cancellation raised during a run takes effect at
                // the next cycle unless the function or the delay observes it first.
                asyncOptions.ThrowIfCancellationRequested();

                await _taskFunction(asyncOptions);

                // Example: a strategy returning 2 s waits 2 s and loops; returning TimeSpan.Zero
                // goes straight back to the cancellation check; any negative value ends the task
                // right after the run that just completed.
                var waitPeriod = _waitStrategy.GetNextPeriod(_waitState);
                if (waitPeriod < TimeSpan.Zero)
                    break;

                // The delay takes the cancellation token, so cancelling during a pause ends the
                // wait early instead of after the full period.
                if (waitPeriod > TimeSpan.Zero)
                    await TaskEx.Delay(waitPeriod, asyncOptions.CancellationToken);

                // Advanced only after a pause has completed; on the break path the state is left
                // as it was.
                _waitState = _waitState.Next();
            }
        }
    }
}
