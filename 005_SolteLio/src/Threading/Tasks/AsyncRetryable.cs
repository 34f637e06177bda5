/*
 * Runs a delegate again and again until it succeeds. An exception handler decides whether a
 * failure may be retried, and a wait strategy decides how long to pause before the next attempt.
 * The static helpers build a one-off instance for a single call. Every failure goes through
 * GetWaitPeriod, which either gives a delay or rethrows, and the WaitState passed to the strategy
 * moves on after each failed attempt. Cancellation is checked before every attempt. The
 * synchronous-delegate overload runs attempts inline while delays are zero and moves to
 * ContinueExecuteAsync only when it must really wait.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Diagnostics;

namespace SolteLio.Threading.Tasks;

[SuppressTracing]
public class AsyncRetryable
{
    public static Task ExecuteAsync(Func<Task> function, IExceptionHandler exceptionHandler, IWaitStrategy waitStrategy, AsyncOptions asyncOptions)
    {
        return new AsyncRetryable(exceptionHandler, waitStrategy).ExecuteAsync(function, asyncOptions);
    }

    public static Task<T> ExecuteAsync<T>(Func<Task<T>> function, IExceptionHandler exceptionHandler, IWaitStrategy waitStrategy, AsyncOptions asyncOptions)
    {
        return new AsyncRetryable(exceptionHandler, waitStrategy).ExecuteAsync(function, asyncOptions);
    }

    public static ValueTask ExecuteAsync(Action action, IExceptionHandler exceptionHandler, IWaitStrategy waitStrategy, AsyncOptions asyncOptions)
    {
        return new AsyncRetryable(exceptionHandler, waitStrategy).ExecuteAsync(action, asyncOptions);
    }

    public static ValueTask<T> ExecuteAsync<T>(Func<T> function, IExceptionHandler exceptionHandler, IWaitStrategy waitStrategy, AsyncOptions asyncOptions)
    {
        return new AsyncRetryable(exceptionHandler, waitStrategy).ExecuteAsync(function, asyncOptions);
    }

    public AsyncRetryable(IExceptionHandler exceptionHandler) : this(exceptionHandler, WaitStrategy.None)
    {
    }

    public AsyncRetryable([NotNull] IExceptionHandler exceptionHandler, [NotNull] IWaitStrategy waitStrategy)
    {
        _exceptionHandler = exceptionHandler;
        _waitStrategy = waitStrategy;
    }

    /// <summary>
    /// This is the async tail of the synchronous overload. It first waits the period already
    /// computed for the failed attempt. It then advances the state, because the caller broke out
    /// before calling Next, and goes on with the same retry loop.
    /// </summary>
    private async Task<T> ContinueExecuteAsync<T>(TimeSpan previousWaitPeriod, WaitState waitState, Func<T> function, AsyncOptions asyncOptions)
    {
        await TaskEx.Delay(previousWaitPeriod, asyncOptions.CancellationToken);

        waitState = waitState.Next();
        
        while (true)
        {
            asyncOptions.ThrowIfCancellationRequested();
            
            try
            {
                return function();
            }
            catch (Exception ex)
            {
                // If the failure may not be retried, GetWaitPeriod throws, which leaves the loop
                // and faults the returned task.
                var waitPeriod = GetWaitPeriod(ex, waitState);
                if (waitPeriod > TimeSpan.Zero)
                {
                    await TaskEx.Delay(waitPeriod, asyncOptions.CancellationToken);
                }

                waitState = waitState.Next();
            }
        }
    }

    public async Task<T> ExecuteAsync<T>([NotNull] Func<Task<T>> function, AsyncOptions asyncOptions)
    {
        var waitState = new WaitState();

        while (true)
        {
            asyncOptions.ThrowIfCancellationRequested();

            try
            {
                // The await sits inside the try, so a task that faults later is retried just like
                // a delegate that throws at once.
                return await function();
            }
            catch (Exception ex)
            {
                var waitPeriod = GetWaitPeriod(ex, waitState);
                if (waitPeriod > TimeSpan.Zero)
                {
                    await TaskEx.Delay(waitPeriod, asyncOptions.CancellationToken);
                }

                waitState = waitState.Next();
            }
        }
    }

    public Task ExecuteAsync([NotNull] Func<Task> function, AsyncOptions asyncOptions)
    {
        // Reuses the generic retry loop by turning the untyped task into one with a null object
        // result.
        return ExecuteAsync(() => function().ToResult<object>(() => null), asyncOptions);
    }

    public ValueTask<T> ExecuteAsync<T>([NotNull] Func<T> function, AsyncOptions asyncOptions)
    {
        var waitState = new WaitState();
        ValueTask<T> result;
        
        while (true)
        {
            asyncOptions.ThrowIfCancellationRequested();
            
            try
            {
                // On success the result completes synchronously, and no Task is allocated.
                result = new ValueTask<T>(function());
            }
            catch (Exception ex)
            {
                // When GetWaitPeriod throws, retrying is over, and the exception is handed back as
                // a faulted ValueTask instead of being thrown from this method. A cancellation
                // check that fails still throws synchronously.
                try
                {
                    var waitPeriod = GetWaitPeriod(ex, waitState);
                    
                    if (waitPeriod > TimeSpan.Zero)
                    {
                        result = new ValueTask<T>(ContinueExecuteAsync(waitPeriod, waitState, function, asyncOptions));
                        break;
                    }
                    
                    // With a zero delay the next attempt runs at once on the calling thread.
                    waitState = waitState.Next();
                }
                catch (Exception ex2)
                {
                    result = ValueTaskEx.From(Task.FromException<T>(ex2));
                    break;
                }
                
                continue;
            }
            
            break;
        }
        
        return result;
    }

    public ValueTask ExecuteAsync([NotNull] Action action, AsyncOptions asyncOptions)
    {
        var task = ExecuteAsync(new Func<object>(() =>
        {
            action();
            return null;
        }), asyncOptions);

        return new ValueTask(task.AsTask());
    }

    /// <summary>
    /// If the handler returns false, the original exception is rethrown. Otherwise the strategy
    /// gives the next delay. A RetryException thrown by either the handler or the strategy still
    /// leads to a retry, timed by the strategy the exception carries. A negative period means the
    /// strategy gives up: for example, a strategy that returns minus one second on its fourth state
    /// makes the original exception surface after three retries. Any other exception from the
    /// handler or strategy propagates in place of the original.
    /// </summary>
    private TimeSpan GetWaitPeriod(Exception ex, WaitState waitState)
    {
        TimeSpan ret;

        try
        {
            if (!_exceptionHandler.Handle(ex))
            {
                ex.Throw();
            }

            ret = _waitStrategy.GetNextPeriod(waitState);
        }
        catch (RetryException rex)
        {
            // A RetryException without its own strategy falls back to the configured one.
            ret = (rex.WaitStrategy ?? _waitStrategy).GetNextPeriod(waitState);
        }

        if (ret < TimeSpan.Zero)
        {
            ex.Throw();
        }

        return ret;
    }

    private readonly IExceptionHandler _exceptionHandler;
    private readonly IWaitStrategy _waitStrategy;
}
