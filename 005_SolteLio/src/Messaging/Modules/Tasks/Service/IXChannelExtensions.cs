using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Tasks.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Reactive;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Tasks.Service
{
    /// <summary>
    /// Contains extension methods for <see cref="IXChannel"/>.
    /// </summary>
    public static class IXChannelExtensions
    {
        /// <summary>
        /// Asynchronously performs a given <paramref name="query" /> and awaits its completion.
        /// </summary>
        /// <param name="channel">The channel to use.</param>
        /// <param name="query">The query to perform.</param>
        /// <param name="asyncOptions">The asynchronous options.</param>
        /// <returns>
        /// A <see cref="Task" /> that represents the asynchronous operation.
        /// </returns>
        /// <exception cref="XStanzaErrorException">
        /// Service unavailable
        /// or
        /// the response is an error.
        /// </exception>
        public static async Task QueryAsync(
            [NotNull] this IXChannel channel,
            [NotNull] XQuery query,
            AsyncOptions<XTaskProgress> asyncOptions)
        {
            var queryResponse = new XQueryResponse(query);
            try
            {
                await channel.QueryAsync(queryResponse, asyncOptions).ConfigureAwait(true);
            }
            catch
            {
                // If a response already arrived, a later failure from the channel is ignored and
                // the response decides the outcome.
                if (!queryResponse.HasResponse) throw;
            }

            // No response and no exception means the query ended without an answer.
            if (!queryResponse.HasResponse) throw new XStanzaErrorException(XStanzaErrors.ServiceUnavailable);
            if (queryResponse.Response.IsError) throw new XStanzaErrorException(queryResponse.Response.Error);
        }

        /// <summary>
        /// Asynchronously performs a given <paramref name="queryResponse" /> and awaits its completion.
        /// </summary>
        /// <param name="channel">The channel to use.</param>
        /// <param name="queryResponse">The query to perform.</param>
        /// <param name="asyncOptions">The asynchronous options.</param>
        /// <returns>
        /// A <see cref="Task" /> that represents the asynchronous operation.
        /// </returns>
        public static async Task QueryAsync(
            [NotNull] this IXChannel channel,
            XQueryResponse queryResponse,
            AsyncOptions<XTaskProgress> asyncOptions)
        {
            // Perform the original query
            var originalQueryResponse = new XQueryResponse(queryResponse.Request);
            await channel.QueryAsync(originalQueryResponse, asyncOptions).ConfigureAwait(true);

            // Check for response and detect if response contains XTask querying
            if (!originalQueryResponse.HasResponse) return;
            // A task element in the response means the server runs the query as a long-running
            // task and the real outcome arrives through its progress.
            var task = (XTask)originalQueryResponse.Response.RequestOrResponse.Element(XTask.XName);
            if (task == null)
            {
                queryResponse.SetResponse(originalQueryResponse.Response);
                return;
            }

            // Was XTask detected, preform XTask querying

            // Create response syncing
            using var resetEvent = new AsyncManualResetEvent();
            // Starts set so the first loop pass asks for progress at once.
            var requestProgress = new InterlockedFlag(true);
            var cancellationRequested = new InterlockedFlag();
            // Ensures the cancel request is sent at most once, even if the cancellation signal
            // keeps waking the loop.
            var cancellationRequestCompleted = false;
            XTaskProgress progress = null;

            // Timer to request XTaskProgress if no updates have been received
            using var timer = new TimerEx(() =>
            {
                // Polls only while connected; after a reconnect, the state subscription asks for
                // progress instead.
                if (channel.State == XChannelState.Open)
                {
                    requestProgress.Set();
                    resetEvent.Set();
                }
            }, TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(10));

            // Setup cancellation detection
            using var cancellationRegistration = asyncOptions.CancellationToken.RegisterSafe(() =>
            {
                cancellationRequested.Set();
                resetEvent.Set();
            });

            // Setup channel state detection
            using var channelStateChangedSubscription = channel.StateChanged.AsStrong().Subscribe(s =>
            {
                if (s == XChannelState.Open)
                {
                    requestProgress.Set();
                    resetEvent.Set();
                }
            });

            // Setup XTaskProgress detection
            using var xTaskProgressSubscription = channel.Stanzas.OnTaskProgress(task.Id).AsStrong().Subscribe(p =>
            {
                asyncOptions.ReportProgress(p);
                progress = p;
                // Each update postpones the next poll to ten seconds after the latest update.
                timer.Change(TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(10));
                resetEvent.Set();
            });

            // Perform actions based on syncing
            while (true)
            {
                // Reset before checking state, so a signal raised while this pass runs forces one
                // more pass instead of being lost.
                resetEvent.Reset();

                // Check result and translate to actual response
                if (progress != null)
                {
                    // Terminal states are checked in a fixed order; a pass whose progress is not
                    // terminal goes on to cancellation and polling.
                    if (progress.IsFaulted) { queryResponse.SetError(task.Error); return; }
                    if (progress.IsCanceled) throw new OperationCanceledException("The XTask was canceled by the user");
                    if (progress.IsExpired) throw new TimeoutException("The XTask expired before it was executed");
                    if (progress.IsSucceeded) { queryResponse.SetResult(); return; }
                }

                // Request cancellation if cancellation was requested and cancellation is possible
                if (!cancellationRequestCompleted && cancellationRequested && task.CanBeCanceled == true && task.CancellationRequested != true)
                {
                    // Marked before sending, so a failed cancel is not retried.
                    cancellationRequestCompleted = true;
                    // Uses CancellationToken.None so the cancel request is not aborted by the same
                    // token that triggered it.
                    try { await channel.AsTaskClient().CancelAsync(task.Id, asyncOptions.With(CancellationToken.None)).ConfigureAwait(true); }
                    catch { queryResponse.SetError(XStanzaErrors.InternalServerError); return; }
                }

                // Request progress update if required
                if (requestProgress)
                {
                    // Cleared before sending, so a request flagged while this one is in flight is
                    // sent on the next pass.
                    requestProgress.Reset();
                    try { await channel.AsTaskClient().ReportProgressAsync(task.Id, asyncOptions.With(CancellationToken.None)).ConfigureAwait(true); }
                    catch { queryResponse.SetError(XStanzaErrors.InternalServerError); return; }
                }

                // Wait for progress event; a cancellation wakes the loop through the registration
                // above, so the wait and the progress request leave the caller's token out and the
                // cancel request is still sent.
                await resetEvent.WaitAsync(asyncOptions.With(CancellationToken.None)).ConfigureAwait(true);
            }
        }
    }
}
