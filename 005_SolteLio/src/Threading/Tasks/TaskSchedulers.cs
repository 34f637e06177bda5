/*
 * Gives a task scheduler that runs work on the context stored in SynchronizationContexts.Main.
 */
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    public static class TaskSchedulers
    {
        /// <summary>
        /// Computed on every read, so it follows whatever context is stored at that moment.
        /// </summary>
        public static TaskScheduler Main => FromMainSynchronizationContext();

        static TaskScheduler FromMainSynchronizationContext()
        {
            var context = SynchronizationContexts.Main;
            // Fails early with guidance rather than building a scheduler with no context.
            if (context == null)
                throw new System.InvalidOperationException(
                    $"No current {nameof(Main)} thread synchronization context. Call {nameof(SynchronizationContexts)}.{nameof(Main)} to set a valid synchronization context.");
            return TaskSchedulerEx.FromSynchronizationContext(context);
        }
    }
}
