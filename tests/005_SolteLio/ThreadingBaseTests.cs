/*
 * Tests the threading primitives. An interlocked flag sets and resets only when its state changes.
 * A Faultable keeps its first fault, runs late handlers at once and passes a part's fault to its
 * whole. AsyncOptions keep their progress when the token changes. An EventTask runs its function
 * when set, an async manual-reset event waits again after Reset, and a TaskQueue faults a throwing
 * item's task and runs items after being started again.
 */
namespace SolteLio.Tests.Threading
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;
	using SolteLio.Threading;
	using SolteLio.Threading.Tasks;
	using Xunit;

	public class ThreadingBaseTests
	{
		[Fact]
		public void FlagIsSetOnceUntilReset()
		{
			var flag = new InterlockedFlag();
			// Each TrySet or TryReset returns true only when it changes the state, so every second
			// call in a row returns false.
			Assert.True(flag.TrySet());
			Assert.False(flag.TrySet());
			Assert.True(flag.TryReset());
			Assert.False(flag.TryReset());
			Assert.True(flag.TrySet());
		}

		[Fact]
		public void FirstFaultSticksAndLateHandlerRunsAtOnce()
		{
			var faultable = new Faultable();
			var first = new InvalidOperationException();
			// With this predicate the fault is not recorded, so the next TryFault still counts as
			// the first.
			Assert.False(faultable.TryFault(new Exception(), _ => true));
			Assert.True(faultable.TryFault(first));
			Assert.False(faultable.TryFault(new Exception()));
			AggregateException seen = null;
			// The handler is added after the fault and runs at once with an AggregateException
			// that wraps the first fault.
			faultable.OnFaulted(x => seen = x);
			Assert.Same(first, seen.InnerException);
			Assert.Throws<ObjectFaultedException>(() => faultable.ThrowIfFaulted(this));
		}

		[Fact]
		public void FaultOfPartFaultsTheWhole()
		{
			var part = new Faultable();
			var whole = new Faultable();
			// The link is made before the part faults, so the later fault still reaches the whole.
			whole.TryFaultWith(part);
			part.TryFault(new TimeoutException());
			Assert.True(whole.IsFaulted);
			// Never refuses every fault.
			Assert.False(Faultable.Never.TryFault(new Exception()));
		}

		[Fact]
		public void AsyncOptionsKeepProgressWhenTokenChanges()
		{
			int reported = 0;
			using var cts = new CancellationTokenSource();
			var options = AsyncOptions.None.With(new Progress(x => reported = x));
			// Progress is set before the token, and the cast options still report to it.
			var withToken = (AsyncOptions<int>)options.With(cts.Token);
			withToken.ReportProgress(7);
			cts.Cancel();
			CancellationToken token = withToken;
			Assert.Equal(7, reported);
			Assert.True(token.IsCancellationRequested);
			Assert.Throws<OperationCanceledException>(() => withToken.ThrowIfCancellationRequested());
		}

		[Fact]
		public async Task EventTaskRunsItsFunctionWhenSet()
		{
			// Runs continuations asynchronously so that code awaiting ran.Task does not run inline
			// inside the function's TrySetResult.
			var ran = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
			using var task = EventTask.StartNew(_ => { ran.TrySetResult(true); return Task.CompletedTask; });
			// The function has not run before Set.
			Assert.False(ran.Task.IsCompleted);
			task.Set();
			Assert.True(await ran.Task.WaitAsync(TimeSpan.FromSeconds(5)));
		}

		[Fact]
		public void ResetEventWaitsAfterReset()
		{
			using var resetEvent = new AsyncManualResetEvent(true);
			Assert.True(resetEvent.WaitAsync().IsCompleted);
			resetEvent.Reset();
			var wait = resetEvent.WaitAsync();
			Assert.False(wait.IsCompleted);
			resetEvent.Set();
			// Set completes the waiting task before it returns, so the check right after it holds.
			Assert.True(wait.IsCompleted);
		}

		[Fact]
		public async Task QueuedItemThatThrowsAtOnceFaultsItsTask()
		{
			using var queue = TaskQueue.StartNew();
			// The delegate throws at once instead of returning a faulted task; the queue still
			// faults the task it returned.
			var task = queue.EnqueueAsync<int>(() => throw new InvalidOperationException());

			await Assert.ThrowsAsync<InvalidOperationException>(() => task.WaitAsync(TimeSpan.FromSeconds(5)));
		}

		[Fact]
		public async Task QueueStartedAgainAfterStopRunsItsItems()
		{
			using var queue = TaskQueue.StartNew();
			await queue.StopAsync();
			queue.Start();

			// The queue was stopped and started again, and it still runs the new item.
			Assert.Equal(1, await queue.EnqueueAsync(() => Task.FromResult(1)).WaitAsync(TimeSpan.FromSeconds(5)));
		}

		/// <summary>
		/// Reports synchronously, unlike System.Progress&lt;T&gt;, which posts to a captured
		/// context; that is why reported is already 7 right after ReportProgress.
		/// </summary>
		private sealed class Progress : IProgress<int>
		{
			private readonly Action<int> _action;
			public Progress(Action<int> action) => _action = action;
			public void Report(int value) => _action(value);
		}
	}
}
