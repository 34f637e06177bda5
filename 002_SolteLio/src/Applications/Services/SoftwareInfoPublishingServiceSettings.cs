/*
 * Groups the dependencies for software info publishing: the software info source, the
 * software-info client service, and the client channel, sign-in and background services. All are
 * set once in the constructor and exposed read-only.
 */
using JetBrains.Annotations;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using SolteLio.Messaging.Client.Service;
using SolteLio.Messaging.Modules.SoftwareInformation.Service;
using SolteLio.Messaging.Modules.SoftwareInformation.Service.Publishing;

namespace SolteLio.Applications.Services
{
	public class SoftwareInfoPublishingServiceSettings : Settings
	{
		#region Constructors/Destructors/Finalizers

		[PublicAPI]
		[Preserve]
		public SoftwareInfoPublishingServiceSettings([NotNull]ISoftwareInfoService softwareInfoService, [NotNull]ISoftwareInfoClientService softwareInfoClientService,
			[NotNull]IClientChannelService clientChannelService, [NotNull]ISignInService signInService, [NotNull]IBackgroundService backgroundService)
		{
			this.SoftwareInfoClientService = softwareInfoClientService;
			this.ClientChannelService = clientChannelService;
			this.SignInService = signInService;
			this.BackgroundService = backgroundService;
			this.SoftwareInfoService = softwareInfoService;
		}

		#endregion

		#region Properties/Indexers/Events

		public IBackgroundService BackgroundService { get; }

		public IClientChannelService ClientChannelService { get; }

		public ISignInService SignInService { get; }

		public ISoftwareInfoClientService SoftwareInfoClientService { get; }

		public ISoftwareInfoService SoftwareInfoService { get; }

		#endregion
	}
}
