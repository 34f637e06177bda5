namespace SolteLio.SafeZone.Core.Protocol;

/// <summary>
/// SafeZone responder terms are used in the message payload for responder matching.
/// </summary>
public static class XSafeZoneResponderTerms
{
    /// <summary>
    /// Defines the ambulance term to refer to an ambulance responder.
    /// </summary>
    public const string Ambulance = "ambulance";

    /// <summary>
    /// Defines a human operator responder.
    /// </summary>
    public const string Operator = "operator";

    /// <summary>
    /// Defines a paramedic responder.
    /// </summary>
    public const string Paramedics = "paramedics";

    /// <summary>
    /// Defines a police responder.
    /// </summary>
    public const string Police = "police";

    /// <summary>
    /// Defines a security responder.
    /// </summary>
    public const string Security = "security";

    /// <summary>
    /// Defines an QUASAREL first aid responder.
    /// </summary>
    public const string QuasarelFirstAid = "quasarel-firstaid";

    /// <summary>
    /// Defines an QUASAREL security responder.
    /// </summary>
    public const string QuasarelSecurity = "quasarel-security";
}
