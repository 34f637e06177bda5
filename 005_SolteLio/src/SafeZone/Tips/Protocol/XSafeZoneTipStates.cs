/*
 * Tip state string values: "open" and "closed".
 */
namespace SolteLio.SafeZone.Tips.Protocol;

public static class XSafeZoneTipStates
{
    public const string Closed = "closed";
    public const string Open = "open";
}
