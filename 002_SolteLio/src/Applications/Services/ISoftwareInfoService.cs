/*
 * Read-only strings describing the device hardware, operating system and running software, exposed
 * as a host service.
 */
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface ISoftwareInfoService : IService
	{
		#region Properties

		string Hardware { get; }
		string OperatingSystem { get; }
		string OperatingSystemVersion { get; }
		string Software { get; }
		string SoftwareId { get; }
		string SoftwareVersion { get; }

		#endregion
	}
}
