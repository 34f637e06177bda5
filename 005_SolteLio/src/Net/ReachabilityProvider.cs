/*
 * Base for reachability sources: subclasses report the current state through Reachability and push
 * changes via OnReachabilityChanged, which forwards each value to ReachabilityChanged subscribers
 * through a WeakSubject. WaitForReachabilityAsync checks the current value first and only then
 * waits on the change stream. Always is a shared instance reporting a fixed value.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Reactive.Subjects;
using SolteLio.Reactive.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net
{
	public abstract class ReachabilityProvider : DisposableObject, IReachabilityProvider
	{
		public static readonly ReachabilityProvider Always = new AlwaysReachabilityProvider();

		#region IReachabilityProvider

		public abstract Reachability Reachability { get; }

		#endregion

		private readonly WeakSubject<Reachability> _reachabilityChanged = new WeakSubject<Reachability>();

		protected override void OnDisposing()
		{
			// The empty using block exists only to dispose the subject before base disposal runs.
			using (_reachabilityChanged)
			{
			}

			base.OnDisposing();
		}

		/// <summary>
		/// Event signaled when connectivity is lost or established.
		/// </summary>
		public IObservable<Reachability> ReachabilityChanged => _reachabilityChanged.Subscriber;

		protected virtual void OnReachabilityChanged([NotNull] Reachability reachability)
		{
			_reachabilityChanged.OnNext(reachability);
		}

		public async Task<Reachability> WaitForReachabilityAsync([NotNull] Func<Reachability, bool> predicate, AsyncOptions asyncOptions)
		{
			var reachability = Reachability;

			// A null current value counts as not yet known, so the method falls through to
			// waiting.
			if (reachability != null && predicate(reachability))
				return reachability;

			// Completes with the first later change the predicate accepts, honouring the given
			// async options.
			return await ReachabilityChanged.Where(predicate).NextAsync(asyncOptions);
		}

		protected ReachabilityProvider()
		{
		}

		#region AlwaysReachabilityProvider

		private class AlwaysReachabilityProvider : ReachabilityProvider
		{
			/// <summary>
			/// Created once, so every read returns the same object.
			/// </summary>
			private static readonly Reachability ReachabilityField = new Reachability(0, 0, ReachabilityNetwork.Unknown, "Always");
			public override Reachability Reachability => ReachabilityField;
		}

		#endregion
	}
}
