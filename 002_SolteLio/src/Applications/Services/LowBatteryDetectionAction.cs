/*
 * Low battery response choices; zero-valued None is what unset fields hold.
 */
namespace SolteLio.Applications.Services
{
	public enum LowBatteryDetectionAction
	{
		None = 0,
		Notify = 1,
		Alert = 2,
	}
}
