// Stands in for the Wkx package's Geometry: the base of the shapes read from well-known text.
namespace Wkx
{
    public abstract class Geometry
    {
    }
}
