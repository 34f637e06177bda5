/*
 * Wraps a caller-supplied async delegate as a named TaskCore that runs on a given or default
 * scheduler. The StartNew overloads build the task, hand it to a Faultable in two of the
 * overloads, start it, and return it. The base class later calls ExecuteAsyncCore, which invokes
 * the stored delegate.
 */
using System;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading.Tasks;

public sealed class BackgroundTask : TaskCore
{
    public static BackgroundTask StartNew(Func<AsyncOptions, Task> taskFunction)
    {
        return Guard.New(() =>
        {
            return new BackgroundTask(taskFunction, DefaultSchedulerFunction());
        })
            .Do(x => x.Start())
            .Get();
    }

    /// <summary>
    /// The task goes to faultable.TryFaultWith before Start is called.
    /// </summary>
    public static BackgroundTask StartNew(Func<AsyncOptions, Task> taskFunction, [NotNull] Faultable faultable)
    {
        return Guard.New(() =>
        {
            return new BackgroundTask(taskFunction, DefaultSchedulerFunction());
        })
            .Do(faultable.TryFaultWith)
            .Do(x => x.Start())
            .Get();
    }

    /// <summary>
    /// A null scheduler is replaced by the default here, so it never reaches the constructor's
    /// NotNull contract.
    /// </summary>
    public static BackgroundTask StartNew(Func<AsyncOptions, Task> taskFunction, TaskScheduler taskScheduler)
    {
        return Guard.New(() =>
        {
            return new BackgroundTask(taskFunction, taskScheduler ?? DefaultSchedulerFunction());
        })
            .Do(x => x.Start())
            .Get();
    }

    public static BackgroundTask StartNew(Func<AsyncOptions, Task> taskFunction, TaskScheduler taskScheduler, [NotNull] Faultable faultable)
    {
        return Guard.New(() =>
        {
            return new BackgroundTask(taskFunction, taskScheduler ?? DefaultSchedulerFunction());
        })
            .Do(faultable.TryFaultWith)
            .Do(x => x.Start())
            .Get();
    }

    public BackgroundTask([NotNull] Func<AsyncOptions, Task> taskFunction, [NotNull] TaskScheduler taskScheduler)
        : base(taskScheduler)
    {
        // Name is derived once from the delegate and is get-only afterwards.
        Name = GetName(taskFunction);
        _taskFunction = taskFunction;
    }

    private readonly Func<AsyncOptions, Task> _taskFunction;

    public override string Name { get; }

    protected override Task ExecuteAsyncCore(AsyncOptions asyncOptions)
    {
        // The options pass straight through, and the delegate's Task is returned without being
        // awaited.
        return this._taskFunction(asyncOptions);
    }
}
