/*
 * Enumerates roll periods from minute to year, plus None and Midnight.
 */
namespace SolteLio.Diagnostics
{
	public enum RollInterval
	{
		None,
		Minute,
		Hour,
		Day,
		Week,
		Month,
		Year,
		Midnight
	}
}
