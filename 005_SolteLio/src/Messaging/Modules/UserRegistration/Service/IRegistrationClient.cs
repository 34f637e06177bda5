using System;
using System.Reactive.Disposables;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.UserRegistration.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.UserRegistration.Service
{
    /// <summary>
    /// Client for interacting with a registration service.
    /// </summary>
    public interface IRegistrationClient : IFaultable
    {
        /// <summary>
        /// Gets the observable property from where the channel state can be observed.
        /// </summary>
        XChannelState ChannelState { get; }

        /// <summary>
        /// Completes a request to get registration alias.
        /// </summary>
        /// <param name="request"><see cref="XRegistrationAliases"/> request expected to see in the response to complete.</param>
        /// <returns>A pageable sequence of <see cref="XRegistrationAlias"/> items which can be used to perform registration.</returns>
        IPageable<XRegistrationAlias> GetAliases([NotNull]XRegistrationAliases request);

        /// <summary>
        /// Subscribes to property changes of the <see cref="ChannelState"/> property.
        /// </summary>
        /// <param name="action">Method to execute when the property is changed.</param>
        IDisposable SubscribeChannelState([NotNull]Action<XChannelState> action);
    }
}
