/*
 * Decides whether a publish-subscribe node is suspended by chaining policy objects. ResumeAll and
 * SuspendAll end a chain with a fixed answer. Each Resume or Suspend call wraps the current policy
 * in a new link that matches a service, a node, or both, where a null service or node matches any
 * value. IsSuspended asks the outermost link first and falls through to the inner one when that
 * link does not match, so the most recently added matching rule decides.
 */
using System;

using SolteLio.Threading.Tasks;


namespace SolteLio.Messaging.Modules.PublishSubscribe.Application
{
	/// <summary>
	/// A policy that can be used to batch-suspend/resume nodes in an <see cref="PublishSubscribeSynchronizer"/> Publish-subscribe synchronizer.
	/// </summary>
	[Inheritable]
	public abstract class PubsubSynchronizerPolicy
	{
		/// <summary>
		/// Every overload returns a new link and leaves this policy unchanged, so a single policy
		/// can serve as the base of several chains.
		/// </summary>
		public PubsubSynchronizerPolicy Resume(XStringId nodeId, bool partial)
		{
			return new ResumePolicy(null, nodeId, partial, this);
		}

		public PubsubSynchronizerPolicy Resume(XServerId serviceId, XStringId nodeId)
		{
			return new ResumePolicy(serviceId, nodeId, false, this);
		}

		public PubsubSynchronizerPolicy Resume(XServerId serviceId, XStringId nodeId, bool partial)
		{
			return new ResumePolicy(serviceId, nodeId, partial, this);
		}

		public PubsubSynchronizerPolicy Resume(XStringId nodeId)
		{
			return new ResumePolicy(null, nodeId, false, this);
		}

		/// <summary>
		/// Resumes all subscriptions of the service <paramref name="serviceId"/>.
		/// </summary>
		public PubsubSynchronizerPolicy Resume(XServerId serviceId)
		{
			return new ResumePolicy(serviceId, null, false, this);
		}

		public PubsubSynchronizerPolicy Suspend(XServerId serviceId, XStringId nodeId)
		{
			return new SuspendPolicy(serviceId, nodeId, false, this);
		}

		public PubsubSynchronizerPolicy Suspend(XStringId nodeId)
		{
			return new SuspendPolicy(null, nodeId, false, this);
		}

		/// <summary>
		/// Suspends all subscriptions of the service <paramref name="serviceId"/>.
		/// </summary>
		public PubsubSynchronizerPolicy Suspend(XServerId serviceId)
		{
			return new SuspendPolicy(serviceId, null, false, this);
		}

		public PubsubSynchronizerPolicy Suspend(XStringId nodeId, bool partial)
		{
			return new SuspendPolicy(null, nodeId, partial, this);
		}

		public PubsubSynchronizerPolicy Suspend(XServerId serviceId, XStringId nodeId, bool partial)
		{
			return new SuspendPolicy(serviceId, nodeId, partial, this);
		}

		/// <summary>
		/// These shared chain ends hold no state, so any number of chains can start from them.
		/// </summary>
		public static readonly PubsubSynchronizerPolicy ResumeAll = new ResumeAllPolicy();

		public static readonly PubsubSynchronizerPolicy SuspendAll = new SuspendAllPolicy();

		/// <summary>
		/// The answer walks from the newest link inward. For example,
		/// SuspendAll.Resume(s).Suspend(s, n) reports node n of s as suspended, other nodes of s as
		/// resumed, and nodes of every other service as suspended.
		/// </summary>
		public abstract bool IsSuspended(XServerId serviceId, XStringId nodeId);


		protected PubsubSynchronizerPolicy()
		{
		}

		class ResumeAllPolicy : PubsubSynchronizerPolicy
		{
			public override bool IsSuspended(XServerId serviceId, XStringId nodeId)
				=> false;
		}

		class SuspendAllPolicy : PubsubSynchronizerPolicy
		{
			public override bool IsSuspended(XServerId serviceId, XStringId nodeId)
				=> true;
		}

		class ResumePolicy : PubsubSynchronizerPolicy
		{
			public ResumePolicy(XServerId serviceId, XStringId nodeId, bool partial, PubsubSynchronizerPolicy innerPolicy)
			{
				_serviceId = serviceId;
				_nodeId = nodeId;
				_partial = partial;
				_innerPolicy = innerPolicy;
			}

			readonly XServerId _serviceId;
			readonly XStringId _nodeId;
			readonly bool _partial;
			readonly PubsubSynchronizerPolicy _innerPolicy;

			public override bool IsSuspended(XServerId serviceId, XStringId nodeId)
			{
				// With partial set, any node whose id starts with the stored id matches, so a
				// stored "a/" matches "a/b". Without it the ids must be equal. A match means the
				// node is resumed.
				if (_serviceId == null || _serviceId == serviceId)
				{
					if (_nodeId == null || (!_partial && _nodeId == nodeId) || (_partial && nodeId.StartsWith(_nodeId)))
					{
						return false;
					}
				}

				return _innerPolicy.IsSuspended(serviceId, nodeId);
			}
		}

		class SuspendPolicy : PubsubSynchronizerPolicy
		{
			public SuspendPolicy(XServerId serviceId, XStringId nodeId, bool partialNodeId, PubsubSynchronizerPolicy innerPolicy)
			{
				_serviceId = serviceId;
				_nodeId = nodeId;
				_partialNodeId = partialNodeId;
				_innerPolicy = innerPolicy;
			}

			readonly XServerId _serviceId;
			readonly XStringId _nodeId;
			readonly bool _partialNodeId;
			readonly PubsubSynchronizerPolicy _innerPolicy;

			public override bool IsSuspended(XServerId serviceId, XStringId nodeId)
			{
				if (_serviceId == null || _serviceId == serviceId)
				{
					// Matches the same way as ResumePolicy, except that a match reports the node
					// as suspended.
					if (_nodeId == null || (!_partialNodeId && _nodeId == nodeId) || (_partialNodeId && nodeId != null && nodeId.StartsWith(_nodeId)))
					{
						return true;
					}
				}

				return _innerPolicy.IsSuspended(serviceId, nodeId);
			}
		}
	}
}
