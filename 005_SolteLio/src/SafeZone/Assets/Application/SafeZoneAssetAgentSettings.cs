namespace SolteLio.SafeZone.Assets.Application
{
    using SolteLio.Geography;
    using SolteLio.SafeZone.Assets.Service;

    /// <summary>
    /// Encapsulates application settings.
    /// </summary>
    public class SafeZoneAssetAgentSettings :
        Settings
    {
        #region Fields

        /// <summary>
        /// Starts from the shared default filter so an agent built without setting one still has a
        /// non-null filter.
        /// </summary>
        private IGeoLocationFilter geoLocationFilter = SolteLio.Geography.GeoLocationFilter.Default;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new <see cref="SafeZoneAssetAgentSettings"/> instance.
        /// </summary>
        /// <param name="geoLocationProvider">The location provider.</param>
        /// <param name="client">The service.</param>
        public SafeZoneAssetAgentSettings([NotNull] IGeoLocationProvider geoLocationProvider, [NotNull] ISafeZoneAssetClient client)
        {
            // Provider and client are fixed at construction and have no setters; only the location
            // filter can be replaced afterwards.
            this.GeoLocationProvider = geoLocationProvider;
            this.Client = client;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the service client.
        /// </summary>
        public ISafeZoneAssetClient Client { get; }

        /// <summary>
        /// Gets or sets the geographical location filter.
        /// </summary>
        [NotNull]
        public IGeoLocationFilter GeoLocationFilter
        {
            get => this.geoLocationFilter;
            set
            {
                this.geoLocationFilter = value;
            }
        }

        /// <summary>
        /// Gets the geographical location provider.
        /// </summary>
        public IGeoLocationProvider GeoLocationProvider { get; }

        #endregion
    }
}
