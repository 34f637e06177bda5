using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.SoftwareInformation.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.SoftwareInformation.Service
{
    /// <summary>
    /// Client for publishing software information to the server. Requests and subscription actions
    /// must not be null, as their contracts reject null. Disposing the handle returned by
    /// SubscribeChannelState ends that subscription, and ChannelState can be read at any time
    /// without subscribing.
    /// </summary>
    public interface ISoftwareInfoClient : IFaultable
    {
        /// <summary>
        /// Gets the observable property from where the channel state can be observed.
        /// </summary>
        XChannelState ChannelState { get; }

        /// <summary>
        /// Sends the software information to the server.
        /// XMP requires that the client implements this to send client specific software information.
        /// </summary>
        /// <param name="request"><see cref="XSoftwareInfo"/> request.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task PublishAsync([NotNull]XSoftwareInfo request, AsyncOptions asyncOptions);

        /// <summary>
        /// Subscribes to property changes of the <see cref="ChannelState"/> property.
        /// </summary>
        /// <param name="action">Method to execute when the property is changed.</param>
        IDisposable SubscribeChannelState([NotNull]Action<XChannelState> action);
    }
}
