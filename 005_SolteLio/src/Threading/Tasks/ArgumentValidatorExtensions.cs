/*
 * Adds task-state checks to ArgumentValidator: each method rejects null through
 * Validate.Argument.IsNotNull, then throws ArgumentException naming the parameter and the task Id
 * when the state does not match, and otherwise returns the same instance so calls can be chained
 * or assigned.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

using SolteLio.Collections;
using SolteLio.Diagnostics;
using SolteLio.Validation;

namespace SolteLio.Threading.Tasks
{
	/// <summary>
	/// The debugger steps over these methods instead of into them.
	/// </summary>
	[DebuggerStepThrough]
	public static class ArgumentValidatorExtensions
	{
		public static Task IsCanceled(this ArgumentValidator validator, string name, [ValidatedNotNull] Task value)
		{
			Validate.Argument.IsNotNull(name, value);

			if (!value.IsCanceled)
				throw new ArgumentException(Culture.Current($"Task '{name}[{value.Id}]' must be in the canceled state."), name);

			return value;
		}

		public static Task IsCompleted(this ArgumentValidator validator, string name, [ValidatedNotNull] Task value)
		{
			Validate.Argument.IsNotNull(name, value);

			// Task.IsCompleted is true for canceled and faulted tasks as well, so this accepts any
			// finished task.
			if (!value.IsCompleted)
				throw new ArgumentException(Culture.Current($"Task '{name}[{value.Id}]' must be in the completed state."), name);

			return value;
		}

		public static Task IsFaulted(this ArgumentValidator validator, string name, [ValidatedNotNull] Task value)
		{
			Validate.Argument.IsNotNull(name, value);

			if (!value.IsFaulted)
				throw new ArgumentException(Culture.Current($"Task '{name}[{value.Id}]' must be in the faulted state."), name);

			return value;
		}

		public static TaskCompletionSource IsNotCompleted(this ArgumentValidator validator, string name, [ValidatedNotNull] TaskCompletionSource value)
		{
			Validate.Argument.IsNotNull(name, value);

			// Any final state fails here: a source already canceled through TrySetCanceled throws
			// just like one that was given a result.
			if (value.Task.IsCompleted)
				throw new ArgumentException(Culture.Current($"Task completion source '{name}[{value.Task.Id}]' must not be in the completed state."), name);

			return value;
		}

		public static TaskCompletionSource<T> IsNotCompleted<T>(this ArgumentValidator validator, string name, [ValidatedNotNull] TaskCompletionSource<T> value)
		{
			Validate.Argument.IsNotNull(name, value);

			if (value.Task.IsCompleted)
				throw new ArgumentException(Culture.Current($"Task completion source '{name}[{value.Task.Id}]' must not be in the completed state."), name);

			return value;
		}
	}
}
