/*
 * Shares one lazily created task between concurrent callers by keeping its TaskCompletionSource in
 * an interlocked reference. GetOrSet and TrySet install a new source by compare-exchange, so only
 * the caller whose exchange succeeds runs the task function, and the others get, or are refused,
 * that task. The reset flags let a source that ran to completion, faulted or was canceled be
 * replaced, and Clear empties the slot so the next call starts over. The status properties read
 * the current source and fall back to defaults when the slot is empty.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;
using TaskStatus = System.Threading.Tasks.TaskStatus;

namespace SolteLio.Threading.Tasks
{
	public sealed class InterlockedTask<TResult>
	{
		#region Readonly declarations

		private readonly InterlockedReference<TaskCompletionSource<TResult>> _taskSource = new InterlockedReference<TaskCompletionSource<TResult>>();

		#endregion

		#region Properties

		public bool IsCanceled => ((TaskCompletionSource<TResult>)_taskSource)?.Task.IsCanceled ?? false;

		public bool IsCompleted => ((TaskCompletionSource<TResult>)_taskSource)?.Task.IsCompleted ?? false;

		public bool IsFaulted => ((TaskCompletionSource<TResult>)_taskSource)?.Task.IsFaulted ?? false;

		public TResult Result
		{
			get
			{
				var taskSource = (TaskCompletionSource<TResult>)_taskSource;
				if (taskSource == null) { throw new InvalidOperationException("InterlockedTask must be initialized via GetOrSet or TrySet before accessing the Result property"); }
				
				// Task.Result blocks until the task finishes and rethrows a fault wrapped in an
				// AggregateException.
				return taskSource.Task.Result;
			}
		}

		public TaskStatus Status => ((TaskCompletionSource<TResult>)_taskSource)?.Task.Status ?? TaskStatus.WaitingForActivation;

		#endregion

		#region Methods
		
		public void Clear()
		{
			var taskSource = (TaskCompletionSource<TResult>)_taskSource;
			if (taskSource != null)
			{
				// Removes only the source read above; if another thread replaced it in the
				// meantime, the exchange fails and the newer source stays in place.
				_taskSource.CompareExchange(replacement: null, comparand: taskSource);
			}
		}

		[Trace(Category = "Async")]
		public Task<TResult> GetOrSet([NotNull] Func<Task<TResult>> taskFunction)
		{
			return GetOrSet(taskFunction, resetRanToCompletion: false, resetFaulted: false, resetCanceled: false);
		}

		[Trace(Category = "Async")]
		public Task<TResult> GetOrSet([NotNull] Func<Task<TResult>> taskFunction, bool resetRanToCompletion, bool resetFaulted, bool resetCanceled)
		{
			var spin = new SpinWait();
			while (true)
			{
				var existingTaskSource = (TaskCompletionSource<TResult>)_taskSource;
				// The existing source is kept unless a set flag matches its state. For example,
				// with resetFaulted true and a faulted task, this condition fails and a new source
				// is created.
				if ((existingTaskSource != null) &&
					(!resetRanToCompletion || existingTaskSource.Task.Status != TaskStatus.RanToCompletion) &&
					(!resetFaulted || !existingTaskSource.Task.IsFaulted) &&
					(!resetCanceled || !existingTaskSource.Task.IsCanceled))
				{
					return existingTaskSource.Task;
				}

				var newTaskSource = new TaskCompletionSource<TResult>();
				var witnessTaskSource = _taskSource.CompareExchange(newTaskSource, existingTaskSource);
				// A matching witness means this call won the exchange. The new source is already
				// visible, so concurrent callers await the same pending task while taskFunction
				// runs.
				if (witnessTaskSource == existingTaskSource)
				{
					try
					{
						newTaskSource.CompleteWith(taskFunction());
					}
					catch (Exception exception)
					{
						// If taskFunction throws synchronously, the exception is stored in the
						// task instead of escaping to the caller.
						newTaskSource.SetException(exception);
					}
					return newTaskSource.Task;
				}

				// Another thread installed its source first, and its task is returned without
				// rechecking the reset flags. A null witness means the slot was cleared, so the
				// loop retries.
				if (witnessTaskSource != null)
				{
					return witnessTaskSource.Task;
				}

				spin.SpinOnce();																	//Spin wait optmisses for multiple processor unlock
			}
		}

		public bool TryGet(out Task<TResult> task)
		{
			var taskSource = (TaskCompletionSource<TResult>)_taskSource;
			if (taskSource != null)
			{
				task = taskSource.Task;
				return true;
			}

			task = null;
			return false;
		}
		
		public bool TrySet([NotNull] Func<Task<TResult>> taskFunction, out Task<TResult> task)
		{
			return TrySet(taskFunction, resetRanToCompletion: false, resetFaulted: false, resetCanceled: false, task: out task);
		}

		public bool TrySet([NotNull] Func<Task<TResult>> taskFunction, bool resetRanToCompletion, bool resetFaulted, bool resetCanceled, out Task<TResult> task)
		{
			var spin = new SpinWait();
			while (true)
			{
				var existingTaskSource = (TaskCompletionSource<TResult>)_taskSource;
				if ((existingTaskSource != null) &&
					(!resetRanToCompletion || existingTaskSource.Task.Status != TaskStatus.RanToCompletion) &&
					(!resetFaulted || !existingTaskSource.Task.IsFaulted) &&
					(!resetCanceled || !existingTaskSource.Task.IsCanceled))
				{
					// Unlike GetOrSet, a kept source or a lost race yields false with a null task
					// rather than the existing task.
					task = null;
					return false;
				}

				var newTaskSource = new TaskCompletionSource<TResult>();
				var witnessTaskSource = _taskSource.CompareExchange(comparand: existingTaskSource, replacement: newTaskSource);
				if (witnessTaskSource == existingTaskSource)
				{
					try
					{
						newTaskSource.CompleteWith(taskFunction());
					}
					catch (Exception exception)
					{
						newTaskSource.SetException(exception);
					}
					task = newTaskSource.Task;
					return true;
				}

				if (witnessTaskSource != null)
				{
					task = null;
					return false;
				}

				spin.SpinOnce();																				//Spin wait optmisses for multiple processor unlock
			}
		}

		#endregion
	}
}
