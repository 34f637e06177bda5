/*
 * Pairs distance tolerances with degree tolerances; each centimeter value is one hundredth of its
 * meter value, and each millimeter value one tenth of its centimeter value.
 */
namespace SolteLio.Geography
{
	public static class GeoTolerances
	{
		public const double CentimeterDegrees = 9e-08;
		public const double Centimeters = 0.01;
		public const double MeterDegrees = 9e-06;
		public const double Meters = 1.0;
		public const double MillimeterDegrees = 9e-09;
		public const double Millimeters = 0.001;
	}
}
