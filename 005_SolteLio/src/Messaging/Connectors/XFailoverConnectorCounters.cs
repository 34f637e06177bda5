/*
 * Keeps a count per connector in a concurrent dictionary: Increment starts a connector at one or
 * bumps its existing counter, Get reads it, and the Reset overloads drop one entry or all of them.
 */
using SolteLio.Collections.Concurrent;
using SolteLio.Threading;

using PostSharp.Patterns.Contracts;

using System;

namespace SolteLio.Messaging.Connectors;

/// <exclude />
public class XFailoverConnectorCounters
{
	public Int32 Get
	(
		[NotNull] IXConnector connector
	)
	{
		// Reading an unseen connector inserts a fresh counter, so Get also adds entries.
		return _counts.GetOrAdd(
			connector,
			_ => new()
		);

	}

	public void Increment
	(
		[NotNull] IXConnector connector
	)
	{
		_counts.AddOrUpdate(
			connector,
			_ => new( 1 ),
			( _, count ) =>
			{
				// The existing counter object is mutated in place and returned, so the dictionary
				// keeps the same instance.
				count.Increment();
				return count;
			}
		);
	}

	public void Reset()
	{
		_counts.Clear();
	}

	public void Reset
	(
		[NotNull] IXConnector connector
	)
	{
		_counts.Remove( connector );
	}

	private readonly System.Collections.Concurrent.ConcurrentDictionary<IXConnector, InterlockedInt32>
		_counts = new();
}
