/*
 * Gives fixed platform answers for incapacity detection: Android's built-in method and the profile
 * name "Defaults". Neither value depends on device state.
 */
using SolteLio.SafeZone.AlertDevices;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidIncapacityDetectionPlatformInformationService : Service, IIncapacityDetectionPlatformInformationService
	{
		public SafeZoneIncapacityDetectionMethod PlatformFlag => SafeZoneIncapacityDetectionMethod.AndroidBuiltIn;

		public string IncapacityDetectionProfileName => "Defaults";
	}
}
