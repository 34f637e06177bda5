using System;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading.Tasks
{
   /// <summary>
   /// Represents a task which performs work on the main thread.
   /// </summary>
   public sealed class ForegroundTask : TaskCore
   {
      private readonly Func<AsyncOptions, Task> _taskFunction;

      /// <summary>
      /// Initiates a new <see cref="ForegroundTask"/> and queues it for scheduling.
      /// </summary>
      /// <param name="taskFunction">The work to start.</param>
      /// <returns>A <see cref="ForegroundTask"/> that represents the current work.</returns>
      public static ForegroundTask StartNew(Func<AsyncOptions, Task> taskFunction)
      {
         // Start runs only on the instance Guard just built; the caller receives that same started
         // task.
         return Guard.New(() => new ForegroundTask(taskFunction)).Do(x => x.Start()).Get();
      }

      /// <summary>
      /// Initiates a new <see cref="ForegroundTask"/> and queues it for scheduling.
      /// </summary>
      /// <param name="taskFunction">The work to start.</param>
      /// <param name="faultable">If not null, the task will call <see cref="Faultable.TryFaultWith"/>
      /// with this instance in the case the task faults.</param>
      /// <returns>A ForegroundTask that represents the current work.</returns>
      public static ForegroundTask StartNew(Func<AsyncOptions, Task> taskFunction, [NotNull] Faultable faultable)
      {
         // The fault handler is attached before Start so that a failure raised as soon as the work
         // begins still reaches it.
         return Guard.New(() => new ForegroundTask(taskFunction))
            .Do(faultable.TryFaultWith)
            .Do(x => x.Start())
            .Get();
      }

      /// <summary>
      /// Initiates a new <see cref="ForegroundTask"/> without queueing it for scheduling.
      /// </summary>
      /// <param name="taskFunction">The work to start.</param>
      public ForegroundTask([NotNull] Func<AsyncOptions, Task> taskFunction)
         : base(TaskSchedulers.Main)
      {
         // The name is taken from the delegate once, at construction, because Name is get-only and
         // cannot change later.
         Name = GetName(taskFunction);
         _taskFunction = taskFunction;
      }

      public override string Name { get; }

      /// <summary>
      /// TaskException wraps this method, so an exception thrown while building the task is handled
      /// by the aspect rather than escaping directly.
      /// </summary>
      [TaskException]
      protected override Task ExecuteAsyncCore(AsyncOptions asyncOptions)
      {
         Task task;
         // The delegate runs on each call and its returned task is passed through unchanged.
         task = _taskFunction(asyncOptions);
         return task;
      }
   }
}
