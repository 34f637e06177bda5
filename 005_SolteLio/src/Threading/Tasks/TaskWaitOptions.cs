/*
 * Defines combinable flags for how task waiting behaves.
 */
using System;

namespace SolteLio.Threading.Tasks
{
    [Flags]
    public enum TaskWaitOptions
    {
        /// <summary>
        /// Each flag is a distinct power of two from 2 upward, so flags combine with OR; for
        /// example, IgnoreExceptions | ThrowTimeoutException equals 12.
        /// </summary>
        None                              = 0,
        IgnoreOperationCanceledException  = 1 << 1,
        IgnoreExceptions                  = 1 << 2,
        ThrowTimeoutException             = 1 << 3,
        ThrowFirstException               = 1 << 4,
        DoNotIgnoreFaultedOnTimeout       = 1 << 5,
        DoNotIgnoreFaultedOnCancellation  = 1 << 6,
    }
}
