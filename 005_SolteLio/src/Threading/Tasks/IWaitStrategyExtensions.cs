using System;
using PostSharp.Patterns.Diagnostics;
using SolteLio.Validation;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
  /// <summary>
  /// Extension helpers that poll a condition, pausing between checks for whatever period the
  /// strategy returns for the current wait state.
  /// </summary>
  public static class IWaitStrategyExtensions
  {
    /// <summary>
    /// Caps each period of <paramref name="strategy"/> at <paramref name="maxPeriod"/>; a negative
    /// period (stop) passes through.
    /// </summary>
    public static IWaitStrategy SetMaxPeriod([NotNull] this IWaitStrategy strategy, TimeSpan maxPeriod)
    {
      return WaitStrategy.Delegate(state =>
      {
        var period = strategy.GetNextPeriod(state);
        return period > maxPeriod ? maxPeriod : period;
      });
    }

    /// <summary>
    /// Stops (returns a negative period) once <paramref name="maxIterations"/> waits have been
    /// given; before that the periods of <paramref name="strategy"/> pass through.
    /// </summary>
    public static IWaitStrategy SetMaxIterations([NotNull] this IWaitStrategy strategy, int maxIterations)
    {
      return WaitStrategy.Delegate(state => state.Iteration < maxIterations ? strategy.GetNextPeriod(state) : TimeSpan.MinValue);
    }

    public static Task<bool> WaitUntilAsync([NotNull] this IWaitStrategy strategy, [NotNull] Func<Task<bool>> condition, AsyncOptions asyncOptions)
    {
      return WaitUntilAsync(strategy, condition, false, asyncOptions.CancellationToken);
    }

    public static Task<bool> WaitUntilAsync([NotNull] this IWaitStrategy strategy, [NotNull] Func<Task<bool>> condition, bool initialWait, AsyncOptions asyncOptions)
    {
      return WaitUntilAsync(strategy, condition, initialWait, asyncOptions.CancellationToken);
    }

    public static Task<bool> WaitUntilAsync([NotNull] this IWaitStrategy strategy, [NotNull] Func<Task<bool>> condition, CancellationToken cancellationToken)
    {
      return WaitUntilAsync(strategy, condition, false, cancellationToken);
    }

    /// <summary>
    /// Returns true as soon as the condition holds, false once the strategy returns a negative
    /// period; cancellation surfaces as an exception, not false.
    /// </summary>
    public static async Task<bool> WaitUntilAsync([NotNull] this IWaitStrategy strategy, [NotNull] Func<Task<bool>> condition, bool initialWait, CancellationToken cancellationToken)
    {
      var waitState     = new WaitState();

      while (true)
      {
        TimeSpan previousWaitPeriod;

        cancellationToken.ThrowIfCancellationRequested();

        // With initialWait set, the first pass skips the check and goes straight to the strategy's
        // first period, so the condition is only evaluated after that wait.
        if (initialWait == false)
        {
          // Check the immediate passed condition once if not doing the initial wait.
          if (await condition())
          {
            // Condition has been met.
            return true;
          }
        }

        // Cleared so every later pass checks the condition before asking for the next period.
        initialWait = false;

        // A negative period ends the loop, zero re-checks at once without delaying, and a positive
        // one delays before the next check.
        previousWaitPeriod = strategy.GetNextPeriod(waitState);

        // Check if there is wait period retry remaining.
        if (previousWaitPeriod < TimeSpan.Zero)
        {
          // No more retries remaining.
          return false;
        }
        else if (previousWaitPeriod > TimeSpan.Zero)
        {
          // Wait the amount of time specified by the strategy before attempting the retry.
          await TaskEx.Delay(previousWaitPeriod, cancellationToken);
        }

        // Increment the state after all wait periods, then try again.
        waitState = waitState.Next();
      }
    }

    /// <summary>
    /// Async tail of the synchronous-condition overload, entered only after the first positive
    /// period. It performs that delay and advances the state before looping, so the first condition
    /// check here uses the following state.
    /// </summary>
    private static async ValueTask<bool> ContinueWaitUntilAsync(IWaitStrategy strategy, TimeSpan previousWaitPeriod, WaitState waitState, Func<bool> condition, CancellationToken cancellationToken)
    {
      await TaskEx.Delay(previousWaitPeriod, cancellationToken);
      waitState = waitState.Next();

      while (true)
      {
        TimeSpan nextWaitPeriod;

        cancellationToken.ThrowIfCancellationRequested();

        if (condition())
        {
          // Condition has been met.
          return true;
        }

        nextWaitPeriod = strategy.GetNextPeriod(waitState);

        // Check if there is a retry wait period remaining.
        if (nextWaitPeriod < TimeSpan.Zero)
        {
          // No more retries remaining.
          return false;
        }
        else if (nextWaitPeriod > TimeSpan.Zero)
        {
          // Wait the amount of time specified by the strategy before attempting the retry.
          await TaskEx.Delay(nextWaitPeriod, cancellationToken);
        }

        // Increment the state after the wait period, then try again.
        waitState = waitState.Next();
      }
    }

    public static ValueTask<bool> WaitUntilAsync([NotNull] this IWaitStrategy strategy, [NotNull] Func<bool> condition, AsyncOptions asyncOptions)
    {
      return WaitUntilAsync(strategy, condition, false, asyncOptions.CancellationToken);
    }

    public static ValueTask<bool> WaitUntilAsync([NotNull] this IWaitStrategy strategy, [NotNull] Func<bool> condition, bool initialWait, AsyncOptions asyncOptions)
    {
      return WaitUntilAsync(strategy, condition, initialWait, asyncOptions.CancellationToken);
    }

    public static ValueTask<bool> WaitUntilAsync([NotNull] this IWaitStrategy strategy, [NotNull] Func<bool> condition, CancellationToken cancellationToken)
    {
      return WaitUntilAsync(strategy, condition, false, cancellationToken);
    }

    /// <summary>
    /// Stays synchronous and returns a completed ValueTask while the condition holds or the periods
    /// are zero or negative. The first positive period hands off to ContinueWaitUntilAsync, so only
    /// a real delay costs an async state machine.
    /// </summary>
    public static ValueTask<bool> WaitUntilAsync([NotNull] this IWaitStrategy strategy, [NotNull] Func<bool> condition, bool initialWait, CancellationToken cancellationToken)
    {
      var waitState     = new WaitState();

      while (true)
      {
        cancellationToken.ThrowIfCancellationRequested();

        if (initialWait == false)
        {
          // Check the immediate passed condition once if not doing the initial wait.
          if (condition())
          {
            // Condition has been met.
            return ValueTaskEx.True;
          }
        }

        initialWait = false;

        // A run of zero periods loops here without yielding, re-checking the condition each time.
        var previousWaitPeriod = strategy.GetNextPeriod(waitState);

        // Check if there is wait period retry remaining.
        if (previousWaitPeriod < TimeSpan.Zero)
        {
          // No more retries remaining.
          return ValueTaskEx.False;
        }
        else if (previousWaitPeriod > TimeSpan.Zero)
        {
          // Wait the amount of time specified by the strategy before attempting the retry.
          return ContinueWaitUntilAsync(strategy, previousWaitPeriod, waitState, condition, cancellationToken);
        }

        // Increment the state after all wait periods, then try again.
        waitState = waitState.Next();
      }
    }
  }
}
