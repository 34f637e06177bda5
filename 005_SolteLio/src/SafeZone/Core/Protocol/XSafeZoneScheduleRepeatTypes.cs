/*
 * String codes for schedule repeat types: none, daily or weekly.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
	public class XSafeZoneScheduleRepeatTypes
	{
		public const string None = "none";
		public const string Daily = "daily";
		public const string Weekly = "weekly";
	}
}
