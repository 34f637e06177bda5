
/*
 * Declares a single shared boolean property, keyed by "XScar.IsNegotiated".
 */
namespace SolteLio.Messaging.Modules.Scar.Protocol;

public static class ScarProperties
{
    public static readonly XProperty<bool> IsNegotiated = new("XScar.IsNegotiated");
}
