/*
 * Exposes a software-info client that is built once, in the constructor, over the channel of the
 * client channel service from its settings.
 */
using JetBrains.Annotations;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using SolteLio.Messaging.Modules.SoftwareInformation.Service;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public class SoftwareInfoClientService : Service, ISoftwareInfoClientService
	{
		#region Constructors/Destructors/Finalizers

		[PublicAPI]
		[Preserve]
		public SoftwareInfoClientService([NotNull]SoftwareInfoClientServiceSettings settings)
		{
			// The channel is read only here, at construction.
			this.SoftwareInfoClient = settings.ClientChannelService.Channel.AsSoftwareInfoClient();
		}

		#endregion

		#region Properties/Indexers/Events

		public ISoftwareInfoClient SoftwareInfoClient { get; }

		#endregion
	}
}
