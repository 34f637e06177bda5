using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// The running software (its version) and the application (its id, which names its store page).
	/// </summary>
	public class VersionServiceSettings : Settings
	{
		[PreserveAttribute]
		public VersionServiceSettings([NotNull] ISoftwareInfoService softwareInfoService, [NotNull] IApplicationInfoService applicationInfoService)
		{
			SoftwareInfoService = softwareInfoService;
			ApplicationInfoService = applicationInfoService;
		}

		public IApplicationInfoService ApplicationInfoService { get; }

		public ISoftwareInfoService SoftwareInfoService { get; }
	}
}
