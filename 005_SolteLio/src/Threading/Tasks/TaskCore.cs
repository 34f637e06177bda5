using System;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// Base of the long-running tasks (background, foreground, recurring, queue, event tasks): Start
    /// runs ExecuteAsyncCore once on the task's scheduler; disposing cancels it. A run that ends
    /// with an exception other than a cancellation faults the task.
    /// </summary>
    public abstract class TaskCore : DisposableObject, IFaultable
    {
        /// <summary>
        /// Gives the scheduler of the tasks whose StartNew is given none.
        /// </summary>
        public static Func<TaskScheduler> DefaultSchedulerFunction { get; set; } = () => TaskScheduler.Default;

        /// <summary>
        /// The name of a task built from <paramref name="function"/>: its declaring type and method.
        /// </summary>
        protected static string GetName(Delegate function)
        {
            var method = function?.Method;
            if (method == null)
                return string.Empty;

            return method.DeclaringType == null ? method.Name : $"{method.DeclaringType.Name}.{method.Name}";
        }

        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private readonly Faultable _faultable = new Faultable();
        private readonly InterlockedFlag _started = new InterlockedFlag();
        private readonly TaskScheduler _taskScheduler;
        private Task _task;

        protected TaskCore(TaskScheduler taskScheduler)
        {
            _taskScheduler = taskScheduler ?? throw new ArgumentNullException(nameof(taskScheduler));
        }

        public abstract string Name { get; }

        public bool IsFaulted => _faultable.IsFaulted;

        /// <summary>
        /// True once the run has ended, or if the task was never started.
        /// </summary>
        public bool IsCompleted => _task?.IsCompleted ?? true;

        public void OnFaulted(Action<AggregateException> action) => _faultable.OnFaulted(action);

        protected abstract Task ExecuteAsyncCore(AsyncOptions asyncOptions);

        /// <summary>
        /// Starts the run; a second call does nothing.
        /// </summary>
        public void Start()
        {
            ThrowIfDisposed();

            if (!_started.TrySet())
                return;

            var asyncOptions = new AsyncOptions(_cancellationTokenSource.Token);
            _task = Task.Factory.StartNew(() => ExecuteAsyncCore(asyncOptions), _cancellationTokenSource.Token,
                    TaskCreationOptions.DenyChildAttach, _taskScheduler)
                .Unwrap()
                .ContinueWith(task =>
                {
                    if (task.IsFaulted && !_cancellationTokenSource.IsCancellationRequested)
                        _faultable.TryFault(task.Exception.InnerExceptions);
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// Cancels the run and completes when it has ended.
        /// </summary>
        public Task StopAsync()
        {
            _cancellationTokenSource.Cancel();

            return _task ?? Task.CompletedTask;
        }

        protected override void OnDisposing()
        {
            _cancellationTokenSource.Cancel();
            base.OnDisposing();
        }

        public override string ToString() => Name;
    }
}
