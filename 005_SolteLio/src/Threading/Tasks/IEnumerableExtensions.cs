/*
 * Runs an asynchronous function over each element of a sequence one at a time, awaiting each call
 * before reading the next element. Both overloads check the options for cancellation before every
 * element, and the second also stops once a supplied predicate returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading.Tasks
{
	public static class IEnumerableExtensions
	{
		#region Static methods

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Critical.System", "CA2214:Do not call overridable methods in constructors", Justification = "We are fine with this as long it is consumed wisely")]
		[Trace(Category = "Async")]
		public static async Task ForEachAsync<TSource>([NotNull] this IEnumerable<TSource> source, [NotNull] Func<TSource, Task> taskFunction, [CancelAsync] AsyncOptions asyncOptions)
		{
			foreach (var sourceValue in source)
			{
				// Cancellation is checked before each invocation, so it takes effect between
				// elements, never in the middle of an awaited call.
				asyncOptions.ThrowIfCancellationRequested();

				// ReSharper disable once PossibleNullReferenceException
				await taskFunction.Invoke(sourceValue);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Critical.System", "CA2214:Do not call overridable methods in constructors", Justification = "We are fine with this as long it is consumed wisely")]
		[Trace(Category = "Async")]
		public static async Task ForEachAsync<TSource>([NotNull] this IEnumerable<TSource> source, [NotNull] Func<TSource, Task> taskFunction, [NotNull] Func<bool> endFunction, [CancelAsync] AsyncOptions asyncOptions)
		{
			// TakeWhile calls endFunction lazily, just before yielding each element, so it sees
			// the effects of the previous awaited call; once it returns true no further elements
			// are read.
			foreach (var sourceValue in source.TakeWhile(a => !endFunction()))
			{
				asyncOptions.ThrowIfCancellationRequested();

				// ReSharper disable once PossibleNullReferenceException
				await taskFunction.Invoke(sourceValue);
			}
		}

		#endregion
	}
}
