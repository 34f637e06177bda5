using System.Threading;
using PostSharp.Patterns.Contracts;

#nullable enable

namespace SolteLio.Threading
{
    /// <summary>
    /// A synchronization context for a specified dispatcher.
    /// </summary>
    public class DispatcherSynchronizationContext : SynchronizationContext
    {
        readonly IDispatcher _dispatcher;

        /// <summary>
        /// Initializes a new instance of the DispatcherSynchronizationContext class.
        /// </summary>
        public DispatcherSynchronizationContext([NotNull] IDispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        /// <summary>
        /// Copy the synchronization context.
        /// </summary>
        public override SynchronizationContext CreateCopy()
        {
            // The only state is the readonly dispatcher, so a copy would behave the same as this
            // instance.
            return this;
        }

        /// <summary>
        /// Dispatches an asynchronous message to a synchronization context.
        /// </summary>
        public override void Post([NotNull] SendOrPostCallback d, object? state)
        {
            // Post maps to BeginInvoke and Send to Invoke. Exceptions thrown by the dispatcher
            // itself, such as by the unset default, propagate to the caller.
            _dispatcher.BeginInvoke(() => d(state));
        }

        /// <summary>
        /// Dispatches a synchronous message to a synchronization context.
        /// </summary>
        public override void Send([NotNull] SendOrPostCallback d, object? state)
        {
            _dispatcher.Invoke(() => d(state));
        }
    }
}
