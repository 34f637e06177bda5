/*
 * Measures the round-trip time of a ping. Each overload notes the current time point, builds a
 * ping query through XPing.Build.Request, sends it through the queryable, and turns the query's
 * task into the elapsed time. The overloads differ only in whether a target address and a child
 * element name go into the request.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using JetBrains.Annotations;
using PostSharp.Patterns.Threading;

using SolteLio.Threading.Tasks;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Channels;
using SolteLio.Diagnostics;


namespace SolteLio.Messaging.Modules.Ping.Protocol
{
	public static class IXQueryableExtensions
	{
		[Trace]
		public static Task<TimeSpan> PingAsync([NotNull] this IXQueryable queryable, XName queryName, AsyncOptions asyncOptions)
		{
			// The start is taken before the request is built, and the lambda reads the clock again
			// when ToResult calls it, so the gap is the measured span. For example, a start at
			// 10.000 s and a read at 10.250 s give 250 ms.
			var now = TimePoint.Now;
			return queryable.QueryAsync(XPing.Build.Request(queryName), asyncOptions).ToResult(() => TimePoint.Now - now);
		}

		[Trace]
		public static Task<TimeSpan> PingAsync([NotNull] this IXQueryable queryable, XId to, XName queryName, AsyncOptions asyncOptions)
		{
			var now = TimePoint.Now;
			return queryable.QueryAsync(XPing.Build.Request(queryName, to), asyncOptions).ToResult(() => TimePoint.Now - now);
		}

		[Trace]
		public static Task<TimeSpan> PingAsync([NotNull] this IXQueryable queryable, AsyncOptions asyncOptions)
		{
			var now = TimePoint.Now;
			return queryable.QueryAsync(XPing.Build.Request(), asyncOptions).ToResult(() => TimePoint.Now - now);
		}

		[Trace]
		public static Task<TimeSpan> PingAsync([NotNull] this IXQueryable queryable, XId to, AsyncOptions asyncOptions)
		{
			var now = TimePoint.Now;
			return queryable.QueryAsync(XPing.Build.Request(to), asyncOptions).ToResult(() => TimePoint.Now - now);
		}
	}
}
