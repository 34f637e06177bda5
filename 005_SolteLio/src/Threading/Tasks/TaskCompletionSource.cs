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
        /// Lets the source itself be awaited: awaiting it awaits its Task.
        /// </summary>
        public TaskAwaiter GetAwaiter() => Task.GetAwaiter();
    }
}
