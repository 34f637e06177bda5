using System;
using System.Reactive.Linq;

namespace SolteLio.Messaging.Channels
{
    /// <summary>
    /// XOPS Channel State provider.
    /// </summary>
    public static class XChannelStateProvider
    {
        /// <summary>
        /// The XOPS State provider returned by <see cref="XChannel"/> when not composed over
        /// another provider, and isn't pass one as a parameter to the constructor.
        /// </summary>
        /// <remarks>
        /// Sometimes you only want to pass a channel to a component when the channel is always
        /// open. An example of this is where the underlying component will get its own 
        /// stream of stanzas by connecting to the underlying service or component. In this case
        /// you just need to tell it how to send stanzas, it doesn't actually care about 
        /// getting stanzas via the channel.
        /// </remarks>
        public static readonly IXChannelStateProvider AlwaysOpen = new AlwaysOpenChannelStateProvider();

        /// <summary>
        /// A single shared instance serves every channel, so it keeps no per-channel state.
        /// </summary>
        private class AlwaysOpenChannelStateProvider : IXChannelStateProvider
        {
            public XChannelState State => XChannelState.Open;
            /// <summary>
            /// An empty sequence completes at once without emitting, since the state never leaves
            /// Open; subscribers see no change events at all.
            /// </summary>
            IObservable<XChannelState> IXChannelStateProvider.StateChanged => Observable.Empty<XChannelState>();
        }
    }
}
