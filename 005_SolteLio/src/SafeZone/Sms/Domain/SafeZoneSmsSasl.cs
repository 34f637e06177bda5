/*
 * Holds the SASL mechanism name string "SAFEZONE-SMS".
 */
namespace SolteLio.SafeZone.Sms.Domain;

public static class SafeZoneSmsSasl
{
    public const string MechanismName = "SAFEZONE-SMS";
}
