/*
 * Declares a strategy that picks the next wait period from a WaitState.
 */
using System;

namespace SolteLio.Threading
{
    public interface IWaitStrategy
    {
        TimeSpan GetNextPeriod(WaitState state);
    }
}
