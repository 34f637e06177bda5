/*
 * A page pairs a sequence of items with an optional continuation token for fetching the next page.
 * Page<T> enumerates its items directly. Select and ToArray build new pages that keep the same
 * token, and the static Page class supplies a shared empty page and a factory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
	public static class Page
	{
		public static Page<T> Empty<T>()
		{
			return EmptyPage<T>.Instance;
		}

		public static Page<T> For<T>([NotNull] IEnumerable<T> items, string continuationToken)
		{
			return new Page<T>(items, continuationToken);
		}

		private static class EmptyPage<T>
		{
			public static readonly Page<T> Instance = new Page<T>(Enumerable.Empty<T>(), null);
		}
	}

	public class Page<T> : IEnumerable<T>
	{
		public Page([NotNull] IEnumerable<T> items, string continuationToken = null)
		{
			Items = items;
			ContinuationToken = continuationToken;
		}

		public IEnumerable<T> Items { get; }

		public string ContinuationToken { get; }

		public Page<TResult> Select<TResult>(Func<T, TResult> selector)
		{
			return new Page<TResult>(Items.Select(selector), 	  ContinuationToken);
		}

		public Page<T> ToArray()
		{
			// Materialises the items, so later enumerations read the array instead of rerunning a
			// deferred query.
			return new Page<T>(Items.ToArray(), ContinuationToken);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
