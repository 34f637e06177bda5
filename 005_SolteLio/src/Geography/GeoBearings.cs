/*
 * Compass bearings in degrees, measured clockwise from North at 0 in 45-degree steps up to
 * Northwest at 315.
 */
namespace SolteLio.Geography
{
	public static class GeoBearings
	{
		public const double East = 90;
		public const double North = 0;
		public const double Northeast = 45;
		public const double Northwest = 315;
		public const double South = 180;
		public const double Southeast = 135;
		public const double Southwest = 225;
		public const double West = 270;
	}
}
