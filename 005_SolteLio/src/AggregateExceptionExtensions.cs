using PostSharp.Patterns.Contracts;

namespace SolteLio;

/// <summary>
/// Extension methods for <see cref="AggregateException"/>.
/// </summary>
public static class AggregateExceptionExtensions
{
	/// <summary>
	/// Gets all nested exceptions in the aggregate exception, including ones in inner aggregate exceptions.
	/// </summary>
	public static IEnumerable<Exception> AsFlattened([NotNull] this AggregateException aggregateException)
	{
		// Recursion walks any depth of nested aggregates, yielding leaves in their original order;
		// an empty aggregate yields nothing.
		foreach (var outer in aggregateException.InnerExceptions)
		{
			if (outer is AggregateException inner)
			{
				foreach (var i in inner.AsFlattened())
				{
					yield return i;
				}
			}
			else
			{
				yield return outer;
			}
		}
	}

	/// <summary>
	/// Returns a value indicating whether there are any inner exceptions of type <typeparamref name="T"/>.
	/// </summary>
	public static bool Any<T>([NotNull] this AggregateException aggregateException) where T : Exception
	{
		// Checks flattened leaves only, so nested AggregateException instances themselves never
		// match T.
		return aggregateException.AsFlattened().Any(x => x is T);
	}

	/// <summary>
	/// Returns a new <see cref="AggregateException"/> with <paramref name="exception"/> appended at the end.
	/// </summary>
	public static AggregateException Append([NotNull] this AggregateException aggregateException, [NotNull] Exception exception)
	{
		// Inner exceptions are not flattened here, so an appended aggregate stays nested.
		var result = new AggregateException(aggregateException.InnerExceptions.Append(exception));

		return result;
	}

	/// <summary>
	/// Returns a new <see cref="AggregateException"/> which contains the exceptions of both <paramref name="aggregateException1"/> and <paramref name="aggregateException2"/>.
	/// </summary>
	public static AggregateException Concat([NotNull] this AggregateException aggregateException1, [NotNull] AggregateException aggregateException2)
	{
		var result = new AggregateException(aggregateException1.InnerExceptions.Concat(aggregateException2.InnerExceptions));

		return result;
	}

	/// <summary>
	/// Returns the first inner exception of type <typeparamref name="T"/>.
	/// </summary>
	public static T First<T>([NotNull] this AggregateException aggregateException) where T : Exception
	{
		// Throws InvalidOperationException when no flattened exception is of type T.
		return (T)aggregateException.AsFlattened().First(x => x is T);
	}

	/// <summary>
	/// Returns the first inner exception of type <typeparamref name="T"/> or <c>null</c>.
	/// </summary>
	public static T? FirstOrDefault<T>([NotNull] this AggregateException aggregateException) where T : Exception
	{
		return (T?)aggregateException.AsFlattened().FirstOrDefault(x => x is T);
	}

	/// <summary>
	/// Returns a new <see cref="AggregateException"/> with <paramref name="exception"/> prepended at the start.
	/// </summary>
	public static AggregateException Prepend([NotNull] this AggregateException aggregateException, [NotNull] Exception exception)
	{
		var result = new AggregateException(aggregateException.InnerExceptions.Prepend(exception));

		return result;
	}

	/// <summary>
	/// Returns the single exception if there is only one exception in the aggregate exception, otherwise returns the aggregate exception.
	/// </summary>
	public static Exception Unwrap([NotNull] this AggregateException aggregateException)
	{
		// Taking two is enough to tell "exactly one" from "none or many" without flattening the
		// whole tree.
		var exceptions = aggregateException.AsFlattened().Take(2).ToList();

		// With zero or two or more leaves the original aggregate is returned unchanged.
		return exceptions.Count == 1 ? exceptions[0] : aggregateException;
	}
}
