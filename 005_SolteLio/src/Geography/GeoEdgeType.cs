/*
 * Chooses whether an edge between two points is geodesic or a straight line.
 */
namespace SolteLio.Geography
{
	public enum GeoEdgeType
	{
		Geodesic,
		StraightLine
	}
}
