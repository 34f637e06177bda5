/*
 * Declares the client channel service: the current channel with its protocol, reachability,
 * credentials state and server id, a factory that turns a connector into a channel, and an Enable
 * call that returns an IDisposable.
 */
using System;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Connectors;
using SolteLio.Net;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IClientChannelService : IService, IObservablePropertyChanged
	{
		IXChannel Channel
		{
			get;
		}

		string ChannelProtocol
		{
			get;
		}

		Reachability ChannelReachability
		{
			get;
		}

		CredentialsState CredentialsState
		{
			get;
		}

		XServerId ServerId
		{
			get;
		}

		/// <summary>
		/// Unlike most arguments here, connector carries no contract attribute. IConnectorService
		/// is the interface that creates connectors.
		/// </summary>
		[Reentrant]
		IXChannel CreateChannel(IXConnector connector);

		IDisposable Enable();
	}
}
