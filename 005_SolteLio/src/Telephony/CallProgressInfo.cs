/*
 * Wraps a call state in an immutable object, with shared ready-made instances for the four basic
 * states.
 */
namespace SolteLio.Telephony
{
    public class CallProgressInfo
    {
        public CallProgressInfo(CallState state)
        {
            State = state;
        }

        public CallState State { get; }

        /// <summary>
        /// Shared instances, so code can reuse them rather than constructing an equal object for
        /// each state change.
        /// </summary>
        public static readonly CallProgressInfo Initiated = new CallProgressInfo(CallState.Initiated);
        public static readonly CallProgressInfo Dialing = new CallProgressInfo(CallState.Dialing);
        public static readonly CallProgressInfo Connected = new CallProgressInfo(CallState.Connected);
        public static readonly CallProgressInfo Disconnected = new CallProgressInfo(CallState.Disconnected);
    }
}
