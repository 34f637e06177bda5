/*
 * Cancels a token source after a delay and returns a handle that disposes the timer and the token
 * registration; cancelling the token by any route triggers the same cleanup.
 */
using System;
using System.Reactive.Disposables;
using System.Threading;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading
{
    public static class CancellationTokenSourceExtensions
    {
        public static IDisposable CancelAfterEx(
            [NotNull] this CancellationTokenSource cts,
            [InfiniteOrGreaterThanOrEqualToTimeSpanZero]
            TimeSpan delay
            )
        {
            var timer = new TimerEx(CancelSource, delay, Timeout.InfiniteTimeSpan);
            IDisposable registration = null;
            // If the token is already cancelled, the callback runs at once while registration is
            // still null, which the using statement tolerates.
            registration = cts.Token.Register(DisposeResources);
            var disposable = Disposable.Delegate(DisposeResources);

            return disposable;

            void CancelSource()
            {
                // Ignores a source that was disposed before the timer fired.
                try
                {
                    cts.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            }

            void DisposeResources()
            {
                using (registration)
                using (timer)
                {
                }
            }
        }
    }
}
