/*
 * Sort direction string values for SafeZone streams: "asc" and "desc".
 */
namespace SolteLio.SafeZone.Streams.Protocol;

public static class XSafeZoneStreamSortDirections
{
    public const string Ascending = "asc";
    public const string Descending = "desc";
}
