/*
 * Pairs a remote identifier with a disposable holding subscriptions, both fixed at construction
 * and exposed read-only.
 */
using System;
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public sealed class BackgroundExecutionSchedule 
	{
		public BackgroundExecutionSchedule(string remoteId, [NotNull] IDisposable subscriptions) 
		{
			RemoteId = remoteId;
			Subscriptions = subscriptions;
		}

		public string RemoteId { get; }

		/// <summary>
		/// This class never disposes it.
		/// </summary>
		public IDisposable Subscriptions { get; }
	}
}
