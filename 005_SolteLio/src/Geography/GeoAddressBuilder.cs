namespace SolteLio.Geography;

/// <summary>
///     Provides a <see cref="GeoAddress" /> build mechanism.
/// </summary>
public class GeoAddressBuilder
{
    #region Constructors

    /// <summary>
    ///     Initializes a new instance of the <see cref="GeoAddressBuilder" /> class.
    /// </summary>
    public GeoAddressBuilder()
    {
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="GeoAddressBuilder" /> class.
    /// </summary>
    /// <param name="location">The <see cref="GeoAddress" /> to copy the values from.</param>
    public GeoAddressBuilder([NotNull] GeoAddress location)
    {
        // The copy is one-to-one, so ToAddress on a builder that has not been changed rebuilds an
        // equal set of values.
        Address = location.Address;
        AdministativeArea = location.AdministativeArea;
        SubAdministativeArea = location.SubAdministativeArea;
        CountryCode = location.CountryCode;
        CountryName = location.CountryName;
        Locality = location.Locality;
        // Assignment order has no effect, because each property is independent.
        SubLocality = location.SubLocality;
        PostalCode = location.PostalCode;
        Thoroughfare = location.Thoroughfare;
        SubThoroughfare = location.SubThoroughfare;
    }
    #endregion

    #region Properties

    /// <summary>
    ///     Gets or sets the <see cref="GeoLocation" /> direct address name.
    /// </summary>
    public String? Address { get; set; }

    /// <summary>
    ///     Gets or sets the administrative area name.
    /// </summary>
    public String? AdministativeArea { get; set; }

    /// <summary>
    ///     Gets or sets the 2-letter country code.
    /// </summary>
    public String? CountryCode { get; set; }

    /// <summary>
    ///     Gets or sets the country name.
    /// </summary>
    public String? CountryName { get; set; }

    /// <summary>
    ///     Gets or sets the locality. In the US, the locality is referred to as the city or place name.
    /// </summary>
    public String? Locality { get; set; }

    /// <summary>
    ///     Gets or sets the zip or post code. In the US, the postal code is referred to as the zip code.
    /// </summary>
    public String? PostalCode { get; set; }

    /// <summary>
    ///     Gets or sets the subordinate administrative area name (for example, a county name).
    /// </summary>
    public String? SubAdministativeArea { get; set; }

    /// <summary>
    ///     Gets or sets the subordinate locality name (for example, a neighborhood or block name).
    /// </summary>
    public String? SubLocality { get; set; }

    /// <summary>
    ///     Gets or sets the subordinate thoroughfare name (for example, a building name or cross street).
    /// </summary>
    public String? SubThoroughfare { get; set; }

    /// <summary>
    ///     Gets or sets the primary thoroughfare name, which is usually the street name.
    /// </summary>
    public String? Thoroughfare { get; set; }
    #endregion

    #region Methods

    /// <summary>
    ///     Creates a <see cref="GeoAddress" /> instance from this <see cref="GeoAddressBuilder" />.
    /// </summary>
    /// <returns>
    ///     A <see cref="GeoAddress" /> containing the data from this <see cref="GeoAddressBuilder" />.
    /// </returns>
    public GeoAddress ToAddress() => new GeoAddress(Address, AdministativeArea, SubAdministativeArea, CountryCode, CountryName, Locality, PostalCode, SubLocality, Thoroughfare, SubThoroughfare);
    #endregion
}
