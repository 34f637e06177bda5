/*
 * Carries the client channel service that SoftwareInfoClientService reads its channel from when it
 * builds its software-info client. The value is set once in the constructor.
 */
using JetBrains.Annotations;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using SolteLio.Messaging.Client.Service;
using SolteLio.Messaging.Modules.SoftwareInformation.Service;

namespace SolteLio.Applications.Services
{
	public class SoftwareInfoClientServiceSettings : Settings
	{
		#region Constructors/Destructors/Finalizers

		[PublicAPI]
		[Preserve]
		public SoftwareInfoClientServiceSettings([NotNull]IClientChannelService clientChannelService)
		{
			this.ClientChannelService = clientChannelService;
		}

		#endregion

		#region Properties/Indexers/Events

		public IClientChannelService ClientChannelService { get; }

		#endregion
	}
}
