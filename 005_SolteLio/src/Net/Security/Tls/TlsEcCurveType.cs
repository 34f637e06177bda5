namespace SolteLio.Net.Security.Tls;

public enum TlsEcCurveType
{
    /// <summary>
    /// Declaration order gives 0 to 3, matching the curve type byte; NamedCurve is 3.
    /// </summary>
    None,
    ExplicitPrime,
    ExplicitCharacteristic2,
    NamedCurve
    // values 248-255 reserved for private use.
}
