/*
 * Runs the client's request/response queries. An outgoing query is registered as pending, then
 * sent, then marked open. It stays open until ReadAsync passes a matching result or error to
 * ProcessQueryAsync, which completes the waiting task. Incoming requests go to the respondable
 * handler along with a callback that enqueues the reply for writing. A nested operation watches a
 * soft timeout and cancels itself once reachability changes. The pending list, the open list and
 * the write queue are shared state guarded by _syncRoot.
 */
using SolteLio.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Messaging.Streams;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Aspects;
using PostSharp.Patterns.Contracts;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;
using LogLevel = SolteLio.Diagnostics.TraceEventType;


namespace SolteLio.Messaging.Client
{
	/// <summary>
	/// An <see cref="XClient"/> represents an <see cref="IXChannel"/> to a communications endpoint.
	/// </summary>
	public sealed partial class XClient : FaultableDisposableObject, IXChannel
	{
		#region Types

		private abstract partial class XClientOperation : DisposableObject
		{
			[Trace(EntryLevel = LogLevel.Verbose)]
			public async Task MonitorSoftTimeoutAsync(AsyncOptions asyncOptions)
			{
				// A zero or negative soft timeout turns monitoring off entirely.
				if (this.SoftTimeout > TimeSpan.Zero)
				{
					// The linked token ends the delay and the reachability wait when either the
					// caller cancels or the timeout source is cancelled.
					using var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(asyncOptions.CancellationToken, this.TimeoutCancellationSource.Token);

					asyncOptions = asyncOptions.With(cancellationTokenSource.Token);

					try
					{
						await TaskEx.Delay(this.SoftTimeout, asyncOptions.CancellationToken);

						Tracer.For(this).Verbose($"{this.Name} soft timeout, starting reachability check.");

						// Blocks until the reported reachability differs from the client's last
						// recorded reachability.
						await this.Client.Settings.ReachabilityProvider.WaitForReachabilityAsync(reachability => this.Client.LastReachability != reachability, asyncOptions);

						// TimeoutFlag is one-shot: if it was already set, this exits through the
						// swallowed OperationCanceledException instead of cancelling twice.
						if (!this.TimeoutFlag.TrySet())
						{
							throw new OperationCanceledException();
						}

						Tracer.For(this).Warning($"{this.Name} soft timeout, cancelling operation.");

						this.OperationCancellationSource.Cancel();
						this.TimeoutCancellationSource.Cancel();

						this.OnTimeout();
					}
					catch (OperationCanceledException)
					{
					}
				}
			}
		}

		#endregion

		#region Public Methods

		[Trace]
		internal async Task ProcessQueryAsync(XQuery query, AsyncOptions asyncOptions)
		{
			asyncOptions.ThrowIfCancellationRequested();

			if (query.IsResultOrError)
			{
				// Find the associated outstanding query.
				XClient.QueryItem queryItem;
				lock (this._syncRoot.CheckLock())
				{
					// Replies are matched by request Id, and a reply with no pending query is
					// dropped silently.
					if ((queryItem = this._pendingQueries.FirstOrDefault(x => x.QueryResponse.Request.Id == query.Id)) is null)
						return;

					this._openQueries.Remove(queryItem);
					this._pendingQueries.Remove(queryItem);
				}

				// The response is stored before the task completes, so the awaiting caller can
				// read it.
				queryItem.QueryResponse.SetResponse(query);

				if (query.IsError)
				{
					queryItem.TaskCompletionSource.SetException(new XQueryException(queryItem.QueryResponse, isRemote: true));
				}
				else
				{
					queryItem.TaskCompletionSource.SetResult();
				}
			}
			else if (query.IsRequest)
			{
				// The reply is written through the write queue using the incoming request's async
				// options.
				var queryResponse = new XQueryResponse(query, response => this.Enqueue(new WriteItem { Stanza = response, AsyncOptions = asyncOptions }));

				await this._respondable.QueryAsync(queryResponse, asyncOptions);
			}
			else
			{
				// A stanza that is neither a request nor a result or error is answered with a
				// bad-request error.
				this.Enqueue(new WriteItem { Stanza = query.ToError(XStanzaErrors.BadRequest), AsyncOptions = asyncOptions });
			}
		}

		[Trace]
		public async Task QueryAsync([NotNull] XQueryResponse queryResponse, [NotNull] AsyncOptions asyncOptions)
		{
			this.ThrowIfDisposed();
			this.ThrowIfFaulted();

			// Register the query.
			var queryItem = new QueryItem { AsyncOptions = asyncOptions, QueryResponse = queryResponse, TaskCompletionSource = new TaskCompletionSource() };
			lock (this._syncRoot.CheckLock())
			{
				// The query is registered before sending, so a reply that arrives during SendAsync
				// can still be matched.
				this._pendingQueries.Add(queryItem);
			}

			try
			{
				// Send the query.
				await this.SendAsync(queryResponse.Request, asyncOptions);
			}
			catch
			{
				lock (this._syncRoot.CheckLock())
				{
					this._pendingQueries.Remove(queryItem);
				}

				throw;
			}

			lock (this._syncRoot.CheckLock())
			{
				// A reply or a cancellation during the send may already have removed the item, so
				// it becomes open only if it is still pending.
				if (this._pendingQueries.Contains(queryItem))
				{
					this._openQueries.Add(queryItem);
				}
			}

			// For example, if get cancellation is disallowed and this is a get, the caller's token
			// is dropped and the wait lasts until a reply arrives.
			if ((!this.Settings.AllowGetQueryCancellation && queryResponse.Request.IsGet) || (!this.Settings.AllowSetQueryCancellation && queryResponse.Request.IsSet))
			{
				asyncOptions = asyncOptions.With(CancellationToken.None);
			}

			// Wait for a response.
			using (asyncOptions.CancellationToken.RegisterSafe(() =>
			{
				var queryCancelled = false;
				var writeCancelled = false;
				WriteItem? writeItem = null;

				lock (this._syncRoot.CheckLock())
				{
					// Remove succeeds only once, so either the reply or the cancellation completes
					// the task, never both.
					if (this._pendingQueries.Remove(queryItem))
					{
						queryCancelled = true;

						this._openQueries.Remove(queryItem);

						writeItem = this._writeQueue.Find(x => x.Stanza.Id == queryItem.QueryResponse.Request.Id);
						// A stanza that is already being written is left in place, and only a
						// queued write is withdrawn.
						if (writeItem != null && !writeItem.IsWriting)
						{
							writeCancelled = this._writeQueue.Remove(writeItem);
						}
					}
				}

				if (queryCancelled)
				{
					queryItem.TaskCompletionSource.SetCanceled();
				}

				if (writeCancelled)
				{
					writeItem!.TaskCompletionSource.SetCanceled();
				}
			}))
			{
				await this.Disposable.WaitAsync(this, queryItem.TaskCompletionSource);
			}
		}

		[Trace(EntryLevel = LogLevel.Verbose)]
		public async Task ReadAsync(IXStream stream, AsyncOptions asyncOptions)
		{
			XStanza[] stanzas;
			using (var op = new ReadOperation(stream, this))
			{
				// All stanzas are collected before dispatch, so the read operation is disposed
				// first.
				stanzas = await op.ReadAsync(asyncOptions).ToResult(x => x.ToArray());
			}

			Tracer.For(this).Verbose($"Read {stanzas.Length} stanzas.");

			foreach (var stanza in stanzas)
			{
				// Queries are processed one at a time in arrival order, and other stanzas are
				// published to subscribers.
				if (stanza.IsQuery)
				{
					await this.ProcessQueryAsync((XQuery)stanza, asyncOptions);
				}
				else
				{
					this._stanzas.OnNext(stanza);
				}
			}
		}

		#endregion
	}
}
