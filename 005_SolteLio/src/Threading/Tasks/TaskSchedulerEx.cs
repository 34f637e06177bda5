/*
 * Builds task schedulers for any given synchronization context and relays unobserved task
 * exceptions. Each exception first goes through filter handlers, which may mark it observed; only
 * unmarked ones reach the public event and the observable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Reactive.Subjects;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading.Tasks
{
    public static class TaskSchedulerEx
    {
        static TaskSchedulerEx()
        {
            UnobservedTaskExceptionSubject = new WeakSubject<Tuple<object, UnobservedTaskExceptionEventArgs>>();
            // Hooked once in the static constructor, so relaying starts on first use of this
            // class.
            TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;
        }

        public static TaskScheduler FromSynchronizationContext([NotNull] SynchronizationContext context)
        {
            // FromCurrentSynchronizationContext reads only the calling thread's context, so the
            // given one is swapped in briefly and the caller's is restored in finally, even if
            // creation throws.
            var preserveContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);

            try
            {
                return TaskScheduler.FromCurrentSynchronizationContext();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(preserveContext);
            }
        }

        public static event EventHandler<UnobservedTaskExceptionEventArgs>
            UnobservedTaskException; // Event that is exposed to users
        public static event EventHandler<UnobservedTaskExceptionEventArgs>
            UnobservedTaskExceptionFilter; // Event handled by ourself to validate the exception is not observed 
        
        public static IObservable<Tuple<object, UnobservedTaskExceptionEventArgs>> UnobservedTaskExceptionObservable => UnobservedTaskExceptionSubject.Subscriber;

        private static void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Trigger our handler first to determine if observed is set to true which will avoid calling the user handlers.
            if (!e.Observed)
            {
                var invocations = UnobservedTaskExceptionFilter;
                if (invocations != null)
                {
                    var delegates = invocations.GetInvocationList();
                    // Filters run in subscription order and the first to set Observed stops the
                    // loop; with three filters where the second observes, the third never runs.
                    foreach (EventHandler<UnobservedTaskExceptionEventArgs> d in delegates)
                    {
                        d.Invoke(sender, e);
                        if (e.Observed)
                            break;
                    }
                }
            }

            // Checked again because a filter may have set Observed; an exception that arrived
            // already observed skips filters and user handlers alike.
            if (!e.Observed)
            {
                UnobservedTaskException.Raise(sender, e);
                UnobservedTaskExceptionSubject.OnNext(new Tuple<object, UnobservedTaskExceptionEventArgs>(sender, e));
            }
        }

        static readonly WeakSubject<Tuple<object, UnobservedTaskExceptionEventArgs>> UnobservedTaskExceptionSubject;
    }
}
