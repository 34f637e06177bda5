using System.Reactive.Linq;
using SolteLio.Annotations;
using SolteLio.Selnora.Meridian;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Phone;
using SolteLio.Reactive;
using SolteLio.Reactive.Collections.Concurrent;
using SolteLio.SafeZone.Messages;
using SolteLio.SafeZone.Messages.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// Configuration settings.
	/// </summary>
	public class MessageClientServiceSettings : Settings
	{
		// Constructors/Destructors
		// ---------------------------------------------------------------------

		[Preserve]
		public MessageClientServiceSettings([NotNull] IClientChannelService clientChannelService)
		{
			// This is the only dependency MessageClientService needs. The client is derived from
			// its channel.
			this.ClientChannelService = clientChannelService;
		}

		// Properties
		// ---------------------------------------------------------------------

		/// <summary>
		/// Gets the client channel service.
		/// </summary>
		/// <value>The client channel service.</value>
		public IClientChannelService ClientChannelService
		{
			get;
		}
	}

	/// <summary>
	/// This service exposes one safe-zone message client, built from the client channel service's
	/// channel.
	/// </summary>
	public class MessageClientService : Service, IMessageClientService
	{
		[Preserve]
		public MessageClientService([NotNull] MessageClientServiceSettings settings)
		{
			settings.AsSealed();

			// The client is created once, from whichever channel is current at construction, and
			// this property never changes afterwards.
			this.MessageClient = settings.ClientChannelService.Channel.AsSafeZoneMessageClient();
		}

		// Properties
		// ---------------------------------------------------------------------

		/// <summary>
		/// Gets the message client.
		/// </summary>
		/// <value>The message client.</value>
		public ISafeZoneMessageClient MessageClient { get; }
	}

	/// <summary>
	/// Configuration settings.
	/// </summary>
	public class MessageServiceSettings : Settings
	{
		// Constructors/Destructors
		// ---------------------------------------------------------------------

		[Preserve]
		public MessageServiceSettings(
			[NotNull] IMessageClientService messageClientService,
			[NotNull] IPubsubClientService pubsubClientService,
			[NotNull] IUserIdService userIdService,
			[NotNull] ISignInService signInService,
			[NotNull] ISafeZoneService safeZoneService)
		{
			// These settings only group the messaging-related services. Nothing here reads or
			// combines them.
			this.MessageClientService = messageClientService;
			this.PubsubClientService = pubsubClientService;
			this.UserIdService = userIdService;
			this.SignInService = signInService;
			this.SafeZoneService = safeZoneService;
		}

		// Properties
		// ---------------------------------------------------------------------

		/// <summary>
		/// Gets the safe zone service.
		/// </summary>
		/// <value>The safe zone service.</value>
		public ISafeZoneService SafeZoneService
		{
			get;
		}

		/// <summary>
		/// Gets the sign-in service.
		/// </summary>
		/// <value>The sign-in service.</value>
		public ISignInService SignInService
		{
			get;
		}

		/// <summary>
		/// Gets the user identifier service.
		/// </summary>
		/// <value>The user identifier service.</value>
		public IUserIdService UserIdService
		{
			get;
		}

		/// <summary>
		/// Gets the pubsub client service.
		/// </summary>
		/// <value>The pubsub client service.</value>
		public IPubsubClientService PubsubClientService
		{
			get;
		}

		/// <summary>
		/// Gets the message client service.
		/// </summary>
		/// <value>The message client service.</value>
		public IMessageClientService MessageClientService
		{
			get;
		}
	}
}
