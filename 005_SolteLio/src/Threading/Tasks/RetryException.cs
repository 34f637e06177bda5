using System;
using SolteLio.Threading;

namespace SolteLio.Threading.Tasks;

/// <summary>
/// Thrown by an exception handler or wait strategy of a retried operation to ask for another
/// try; <see cref="WaitStrategy"/>, when set, chooses the wait before it instead of the
/// operation's own strategy.
/// </summary>
public class RetryException : Exception
{
    public RetryException()
    {
    }

    public RetryException(IWaitStrategy waitStrategy)
    {
        WaitStrategy = waitStrategy;
    }

    public IWaitStrategy WaitStrategy { get; }
}
