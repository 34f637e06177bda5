/*
 * Holds a replaceable context named Main, by default wrapping Dispatchers.Main.
 */
using System.Threading;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading
{
	public static class SynchronizationContexts
	{
		[NotNull]
		public static SynchronizationContext Main { get; set; } = new DispatcherSynchronizationContext(Dispatchers.Main);
	}
}
