using System;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;

#nullable enable

namespace SolteLio.Threading
{

    /// <summary>
    /// Default dispacther
    /// </summary>
    public static class Dispatchers
    {
        /// <summary>
        /// Each call of the default function makes a new throwing dispatcher, so Current fails on
        /// every use until CurrentFunction is replaced.
        /// </summary>
        static Func<IDispatcher> _current = () => new NotSupportedDispatcher();

        /// <summary>
        /// The current dispatcher.
        /// </summary>
        public static IDispatcher Current
        {
            // The function runs on every read, so Current reflects whatever it returns at that
            // moment, not a value fixed at setup.
            get { return CurrentFunction(); }
        }

        /// <summary>
        /// Gets or sets the function that gets the current dispatcher.
        /// </summary>
        [NotNull]
        public static Func<IDispatcher> CurrentFunction
        {
            get { return _current; }
            set
            {
                // The NotNull contract rejects null here, so Current never invokes a null
                // delegate.
                _current = value;
            }
        }

        /// <summary>
        /// Main starts as a throwing dispatcher and must be assigned before any use.
        /// </summary>
        static IDispatcher _main = new NotSupportedDispatcher();

        /// <summary>
        /// The main dispatcher.
        /// </summary>
        [NotNull]
        public static IDispatcher Main
        {
            get { return _main; }
            set
            {
                _main = value;
            }
        }

        /// <summary>
        /// Dispatcher that always throws when invoked. Used to prevent misuse.
        /// </summary>
        private class NotSupportedDispatcher : IDispatcher
        {
            /// <summary>
            /// Always throws.
            /// </summary>
            public void BeginInvoke([NotNull] Action action)
            {
                // Synchronous members throw at the call site. The task-returning members below
                // fault their task instead, so their failure appears only when that task is
                // awaited or inspected.
                throw new NotSupportedException(
                    "Dispatchers.Main and Dispatchers.CurrentFunction must be set before using this API.");
            }

            /// <summary>
            /// Always throws.
            /// </summary>
            public void Invoke([NotNull] Action action)
            {
                throw new NotSupportedException(
                    "Dispatchers.Main and Dispatchers.CurrentFunction must be set before using this API.");
            }

            /// <summary>
            /// Always throws.
            /// </summary>
            public T Invoke<T>([NotNull] Func<T> function)
            {
                throw new NotSupportedException(
                    "Dispatchers.Main and Dispatchers.CurrentFunction must be set before using this API.");
            }

            /// <summary>
            /// Always returns a faulted task.
            /// </summary>
            public Task InvokeAsync([NotNull] Action action)
            {
                return Task.FromException(new NotSupportedException(
                    "Dispatchers.Main and Dispatchers.CurrentFunction must be set before using this API."));
            }

            /// <summary>
            /// Always returns a faulted task.
            /// </summary>
            public Task<T> InvokeAsync<T>([NotNull] Func<T> function)
            {
                return Task.FromException<T>(new NotSupportedException(
                    "Dispatchers.Main and Dispatchers.CurrentFunction must be set before using this API."));
            }

            /// <summary>
            /// Always returns a faulted task.
            /// </summary>
            public Task InvokeAsync([NotNull] Func<Task> function)
            {
                return Task.FromException(new NotSupportedException(
                    "Dispatchers.Main and Dispatchers.CurrentFunction must be set before using this API."));
            }

            /// <summary>
            /// Always returns a faulted task.
            /// </summary>
            public Task<T> InvokeAsync<T>([NotNull] Func<Task<T>> function)
            {
                return Task.FromException<T>(new NotSupportedException(
                    "Dispatchers.Main and Dispatchers.CurrentFunction must be set before using this API."));
            }

            /// <summary>
            /// Always throws.
            /// </summary>
            public void TryInvoke<T>([NotNull] T site, Action action, [NotNull] string failMessage)
            {
                // failMessage is not used, and this throws like the other synchronous members.
                throw new NotSupportedException(
                    "Dispatchers.Main and Dispatchers.CurrentFunction must be set before using this API.");
            }

            /// <summary>
            /// Always throws.
            /// </summary>
            public void TryInvoke<T>([NotNull] T site, Func<Task> function, [NotNull] string failMessage)
            {
                throw new NotSupportedException(
                    "Dispatchers.Main and Dispatchers.CurrentFunction must be set before using this API.");
            }
        }
    }
}
