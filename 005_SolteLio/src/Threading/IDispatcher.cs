
/*
 * Declares a contract for running delegates through a dispatcher. It offers queued, blocking and
 * task-returning forms, including overloads for delegates that themselves return tasks.
 */
using System;
using System.Threading.Tasks;

namespace SolteLio.Threading
{
    public interface IDispatcher
    {
        void BeginInvoke([NotNull] Action action);

        void Invoke([NotNull] Action action);

        T Invoke<T>([NotNull] Func<T> function);

        Task InvokeAsync([NotNull] Action action);

        Task<T> InvokeAsync<T>([NotNull] Func<T> function);

        Task InvokeAsync([NotNull] Func<Task> function);

        Task<T> InvokeAsync<T>([NotNull] Func<Task<T>> function);

        /// <summary>
        /// Takes a site object and a failure message along with the delegate; how these are used is
        /// left to implementations.
        /// </summary>
        void TryInvoke<T>([NotNull] T site, Action action, [NotNull] string failMessage);

        void TryInvoke<T>([NotNull] T site, Func<Task> function, [NotNull] string failMessage);
    }
}
