#nullable enable
using System;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;

// ReSharper disable once CheckNamespace

namespace SolteLio.Threading.Tasks
{
  /// <summary>
  ///   Provides extensions to the <see cref="TaskFactory"/>, and its generic counterpart.
  /// </summary>
  public static class TaskFactoryExtensions
  {
    /// <summary>
    /// Creates and starts a task.
    /// </summary>
    /// <param name="taskFactory">The task factory</param>
    /// <param name="action">The function.</param>
    /// <param name="cancellationToken">
    /// The cancellation token that will be assigned to the new task
    /// </param>
    /// <param name="creationOptions">
    /// The <see cref="TaskCreationOptions"/> options used to configure the new task.
    /// </param>
    public static Task StartNew([NotNull] this TaskFactory taskFactory, [NotNull] Action action, CancellationToken cancellationToken, TaskCreationOptions creationOptions)
    {
      // Passing TaskScheduler.Current keeps the new task on whatever scheduler is running the
      // caller, rather than the factory's own scheduler. Called from inside a task on a custom
      // scheduler, the work stays on that scheduler; called from outside any task, Current is the
      // default thread-pool scheduler.
      return taskFactory.StartNew(action, cancellationToken, creationOptions, TaskScheduler.Current);
    }

    /// <summary>
    /// Creates and starts a task.
    /// </summary>
    /// <param name="taskFactory">The task factory</param>
    /// <param name="action">The function.</param>
    /// <param name="state">The object to be passed to the <paramref name="action"/> delegate.</param>
    /// <param name="cancellationToken">
    /// The cancellation token that will be assigned to the new task
    /// </param>
    /// <param name="creationOptions">
    /// The <see cref="TaskCreationOptions"/> options used to configure the new task.
    /// </param>
    public static Task StartNew([NotNull] this TaskFactory taskFactory, [NotNull] Action<object?> action, object? state, CancellationToken cancellationToken, TaskCreationOptions creationOptions)
    {
      // The state object is handed to the action unchanged. The scheduler is taken from the
      // caller's context, as in the overload without state.
      return taskFactory.StartNew(action, state, cancellationToken, creationOptions, TaskScheduler.Current);
    }

    /// <summary>
    /// Creates and starts a task.
    /// </summary>
    /// <param name="taskFactory">The task factory</param>
    /// <param name="function">The function.</param>
    /// <param name="cancellationToken">
    /// The cancellation token that will be assigned to the new task
    /// </param>
    /// <param name="creationOptions">
    /// The <see cref="TaskCreationOptions"/> options used to configure the new task.
    /// </param>
    public static Task<TResult> StartNew<TResult>([NotNull] this TaskFactory<TResult> taskFactory, [NotNull] Func<TResult> function, CancellationToken cancellationToken, TaskCreationOptions creationOptions)
    {
      // For the generic factory the scheduler also comes from TaskScheduler.Current, so the
      // result-producing function runs wherever the caller is currently scheduled.
      return taskFactory.StartNew(function, cancellationToken, creationOptions, TaskScheduler.Current);
    }

    /// <summary>
    /// Creates and starts a task.
    /// </summary>
    /// <param name="taskFactory">The task factory</param>
    /// <param name="function">The function.</param>
    /// <param name="state">The object to be passed to the <paramref name="function"/> delegate.</param>
    /// <param name="cancellationToken">
    /// The cancellation token that will be assigned to the new task
    /// </param>
    /// <param name="creationOptions">
    /// The <see cref="TaskCreationOptions"/> options used to configure the new task.
    /// </param>
    public static Task<TResult> StartNew<TResult>([NotNull] this TaskFactory<TResult> taskFactory, [NotNull] Func<object?, TResult> function, object? state, CancellationToken cancellationToken, TaskCreationOptions creationOptions)
    {
      // This forwards the state, token and options unchanged. Only the scheduler is taken from the
      // caller's context instead of being passed in.
      return taskFactory.StartNew(function, state, cancellationToken, creationOptions, TaskScheduler.Current);
    }
  }
}
