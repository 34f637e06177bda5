namespace SolteLio.Geography;

/// <summary>
///     Represents a location that has been translated to human language.
/// </summary>
public class GeoAddress
{
    #region Constructors

    /// <summary>
    ///     Initializes a new instance of the <see cref="GeoAddress" /> class.
    /// </summary>
    /// <param name="address">The address</param>
    /// <param name="administrativeArea">The administrative area.</param>
    /// <param name="subAdministrativeArea">The sub administrative area.</param>
    /// <param name="countryCode">The country code.</param>
    /// <param name="countryName">The country name.</param>
    /// <param name="locality">The locality.</param>
    /// <param name="postalCode">The postal code.</param>
    /// <param name="subLocality">The sub locality.</param>
    /// <param name="thoroughfare">The thoroughfare.</param>
    /// <param name="subThoroughfare">The sub thoroughfare.</param>
    public GeoAddress([NotNull] String address, String administrativeArea, String subAdministrativeArea, String countryCode, String countryName, String locality, String postalCode, String subLocality, String thoroughfare, String subThoroughfare)
    {
        // Only the address is marked NotNull; every other part may be null and is stored
        // unchanged.
        Address = address;
        // The property name keeps its spelling so that it matches GeoAddressBuilder, which copies
        // members by name.
        AdministativeArea = administrativeArea;
        SubAdministativeArea = subAdministrativeArea;
        CountryCode = countryCode;
        CountryName = countryName;
        Locality = locality;
        PostalCode = postalCode;
        SubLocality = subLocality;
        Thoroughfare = thoroughfare;
        SubThoroughfare = subThoroughfare;
    }

    #endregion

    #region Properties

    /// <summary>
    ///     Gets the <see cref="GeoLocation" /> direct address name.
    /// </summary>
    public String Address { get; }

    /// <summary>
    ///     Gets the administrative area name.
    /// </summary>
    public String? AdministativeArea { get; }

    /// <summary>
    ///     Gets the 2-letter country code.
    /// </summary>
    public String? CountryCode { get; }

    /// <summary>
    ///     Gets the country name.
    /// </summary>
    public String? CountryName { get; }

    /// <summary>
    ///     Gets the locality. In the US, the locality is referred to as the city or place name.
    /// </summary>
    public String? Locality { get; }

    /// <summary>
    ///     Gets the zip or post code. In the US, the postal code is referred to as the zip code.
    /// </summary>
    public String? PostalCode { get; }

    /// <summary>
    ///     Gets the subordinate administrative area name (for example, a county name).
    /// </summary>
    public String? SubAdministativeArea { get; }

    /// <summary>
    ///     Gets the subordinate locality name (for example, a neighborhood or block name).
    /// </summary>
    public String? SubLocality { get; }

    /// <summary>
    ///     Gets the subordinate thoroughfare name (for example, a building name or cross street).
    /// </summary>
    public String? SubThoroughfare { get; }

    /// <summary>
    ///     Gets the primary thoroughfare name, which is usually the street name.
    /// </summary>
    public String? Thoroughfare { get; }
    #endregion
}
