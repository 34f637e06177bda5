/*
 * Creates a QueueTask<T> and starts it at once, through StartNew overloads that differ only in the
 * delegate shape, the scheduler, the batch size and an optional Faultable. Every overload passes
 * the constructor call to Guard.New as a lambda, chains Do steps on the result and returns what
 * Get yields. When a Faultable is supplied, its TryFaultWith is chained before Start. Overloads
 * without a scheduler, or given a null one, use whatever TaskCore.DefaultSchedulerFunction returns
 * at the time of the call.
 */
namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// There are four delegate shapes: a per-item function that returns a Task and receives
    /// AsyncOptions, a batch function over IEnumerable&lt;T&gt;, a per-item Action&lt;T&gt;, and a
    /// batch Action over IEnumerable&lt;T&gt;. Each shape comes in four forms: with or without a
    /// scheduler, and with or without a Faultable.
    /// </summary>
    public static class QueueTask
    {
        /// <summary>
        /// Start is chained after construction, so the instance returned through Get has already
        /// had Start called on it.
        /// </summary>
        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Func<T, SolteLio.Threading.Tasks.AsyncOptions, System.Threading.Tasks.Task> taskFunction)
        {
            return Guard.New(() => new QueueTask<T>(taskFunction, TaskCore.DefaultSchedulerFunction()))
                .Do(x => x.Start())
                .Get();
        }

        /// <summary>
        /// The TryFaultWith step comes before the Start step, so the Faultable is given the
        /// instance before Start has been called. Swapping the two Do calls would let processing
        /// begin before that link is made.
        /// </summary>
        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Func<T, SolteLio.Threading.Tasks.AsyncOptions, System.Threading.Tasks.Task> taskFunction, [SolteLio.NotNull] SolteLio.Faultable faultable)
        {
            return Guard.New(() => new QueueTask<T>(taskFunction, TaskCore.DefaultSchedulerFunction()))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }

        /// <summary>
        /// maxBatchSize is passed to the constructor unchanged. Nothing in these factories checks
        /// its range, including zero or negative values.
        /// </summary>
        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Func<System.Collections.Generic.IEnumerable<T>, SolteLio.Threading.Tasks.AsyncOptions, System.Threading.Tasks.Task> taskFunction, int maxBatchSize)
        {
            return Guard.New(() => new QueueTask<T>(taskFunction, TaskCore.DefaultSchedulerFunction(), maxBatchSize))
                .Do(x => x.Start())
                .Get();
        }

        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Func<System.Collections.Generic.IEnumerable<T>, SolteLio.Threading.Tasks.AsyncOptions, System.Threading.Tasks.Task> taskFunction, int maxBatchSize, [SolteLio.NotNull] SolteLio.Faultable faultable)
        {
            return Guard.New(() => new QueueTask<T>(taskFunction, TaskCore.DefaultSchedulerFunction(), maxBatchSize))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }

        /// <summary>
        /// Action&lt;T&gt; overloads take a synchronous per-item callback that receives no
        /// AsyncOptions, unlike the Task-returning function overloads.
        /// </summary>
        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Action<T> action)
        {
            return Guard.New(() => new QueueTask<T>(action, TaskCore.DefaultSchedulerFunction()))
                .Do(x => x.Start())
                .Get();
        }

        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Action<T> action, [SolteLio.NotNull] SolteLio.Faultable faultable)
        {
            return Guard.New(() => new QueueTask<T>(action, TaskCore.DefaultSchedulerFunction()))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }

        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Action<System.Collections.Generic.IEnumerable<T>> action, int maxBatchSize)
        {
            return Guard.New(() => new QueueTask<T>(action, TaskCore.DefaultSchedulerFunction(), maxBatchSize))
                .Do(x => x.Start())
                .Get();
        }

        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Action<System.Collections.Generic.IEnumerable<T>> action, int maxBatchSize, [SolteLio.NotNull] SolteLio.Faultable faultable)
        {
            return Guard.New(() => new QueueTask<T>(action, TaskCore.DefaultSchedulerFunction(), maxBatchSize))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }

        /// <summary>
        /// A null taskScheduler is not rejected. The ?? operator falls back to
        /// TaskCore.DefaultSchedulerFunction(), so a null scheduler variable gives the same result
        /// as the overload without one. The default is evaluated only when taskScheduler is null.
        /// </summary>
        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Func<T, SolteLio.Threading.Tasks.AsyncOptions, System.Threading.Tasks.Task> taskFunction, System.Threading.Tasks.TaskScheduler taskScheduler)
        {
            return Guard.New(() => new QueueTask<T>(taskFunction, taskScheduler ?? TaskCore.DefaultSchedulerFunction()))
                .Do(x => x.Start())
                .Get();
        }

        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Func<T, SolteLio.Threading.Tasks.AsyncOptions, System.Threading.Tasks.Task> taskFunction, System.Threading.Tasks.TaskScheduler taskScheduler, [SolteLio.NotNull] SolteLio.Faultable faultable)
        {
            return Guard.New(() => new QueueTask<T>(taskFunction, taskScheduler ?? TaskCore.DefaultSchedulerFunction()))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }

        /// <summary>
        /// When both are present, taskScheduler comes before maxBatchSize. In every overload that
        /// takes a Faultable, it is the last parameter.
        /// </summary>
        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Func<System.Collections.Generic.IEnumerable<T>, SolteLio.Threading.Tasks.AsyncOptions, System.Threading.Tasks.Task> taskFunction, System.Threading.Tasks.TaskScheduler taskScheduler, int maxBatchSize)
        {
            return Guard.New(() => new QueueTask<T>(taskFunction, taskScheduler ?? TaskCore.DefaultSchedulerFunction(), maxBatchSize))
                .Do(x => x.Start())
                .Get();
        }

        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Func<System.Collections.Generic.IEnumerable<T>, SolteLio.Threading.Tasks.AsyncOptions, System.Threading.Tasks.Task> taskFunction, System.Threading.Tasks.TaskScheduler taskScheduler, int maxBatchSize, [SolteLio.NotNull] SolteLio.Faultable faultable)
        {
            return Guard.New(() => new QueueTask<T>(taskFunction, taskScheduler ?? TaskCore.DefaultSchedulerFunction(), maxBatchSize))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }

        /// <summary>
        /// The scheduler variant of the per-item Action overload has the same null fallback as the
        /// function variants.
        /// </summary>
        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Action<T> action, System.Threading.Tasks.TaskScheduler taskScheduler)
        {
            return Guard.New(() => new QueueTask<T>(action, taskScheduler ?? TaskCore.DefaultSchedulerFunction()))
                .Do(x => x.Start())
                .Get();
        }

        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Action<T> action, System.Threading.Tasks.TaskScheduler taskScheduler, [SolteLio.NotNull] SolteLio.Faultable faultable)
        {
            return Guard.New(() => new QueueTask<T>(action, taskScheduler ?? TaskCore.DefaultSchedulerFunction()))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }

        /// <summary>
        /// Batch actions receive IEnumerable&lt;T&gt; groups whose size limit is maxBatchSize,
        /// which is forwarded here together with the resolved scheduler.
        /// </summary>
        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Action<System.Collections.Generic.IEnumerable<T>> action, System.Threading.Tasks.TaskScheduler taskScheduler, int maxBatchSize)
        {
            return Guard.New(() => new QueueTask<T>(action, taskScheduler ?? TaskCore.DefaultSchedulerFunction(), maxBatchSize))
                .Do(x => x.Start())
                .Get();
        }

        /// <summary>
        /// This is the most fully specified form: the scheduler falls back to the default when
        /// null, the batch size is forwarded as given, and the Faultable is linked before Start.
        /// </summary>
        public static SolteLio.Threading.Tasks.QueueTask<T> StartNew<T>(System.Action<System.Collections.Generic.IEnumerable<T>> action, System.Threading.Tasks.TaskScheduler taskScheduler, int maxBatchSize, [SolteLio.NotNull] SolteLio.Faultable faultable)
        {
            return Guard.New(() => new QueueTask<T>(action, taskScheduler ?? TaskCore.DefaultSchedulerFunction(), maxBatchSize))
                .Do(faultable.TryFaultWith)
                .Do(x => x.Start())
                .Get();
        }
    }
}
