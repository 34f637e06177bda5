using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// The producer side of a Task without a result: the code's own name for the non-generic
    /// completion source, so that files of this namespace and its aliases refer to one type.
    /// </summary>
    public class TaskCompletionSource : System.Threading.Tasks.TaskCompletionSource
    {
        public TaskCompletionSource()
        {
        }

        public TaskCompletionSource(object state)
            : base(state)
        {
        }

        public TaskCompletionSource(TaskCreationOptions creationOptions)
            : base(creationOptions)
        {
        }

        /// <summary>
        /// Completing a source that is already complete does nothing: the client's queue completes
        /// a write or query whose caller's token has already cancelled it (the cancelled items in XClient.Writing.cs).
        /// </summary>
        public new void SetResult() => TrySetResult();

        public new void SetException(Exception exception) => TrySetException(exception);

        public new void SetCanceled() => TrySetCanceled();

        /// <summary>
        /// Lets the source itself be awaited: awaiting it awaits its Task.
        /// </summary>
        public TaskAwaiter GetAwaiter() => Task.GetAwaiter();
    }
}
