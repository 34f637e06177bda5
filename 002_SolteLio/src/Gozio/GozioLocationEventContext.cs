using SolteLio.Gozio;


namespace SolteLio.Gozio
{
    /// <summary>
    /// Resolved position data. CreateGeoLocation dereferences Floor, so it must not be null.
    /// Location details resolved for one positioning event; site, building and floor are never
    /// null, so consumers can read them without checks.
    /// </summary>
    public class GozioLocationEventContext
    {
        public GozioLocationEventContext([NotNull] GozioSite site, [NotNull] GozioBuilding building, [NotNull] GozioFloor floor, double latitude, double longitude)
        {
            Site = site ?? throw new System.ArgumentNullException(nameof(site));
            Building = building ?? throw new System.ArgumentNullException(nameof(building));
            Floor = floor ?? throw new System.ArgumentNullException(nameof(floor));
            Latitude = latitude;
            Longitude = longitude;
        }

        public GozioSite Site { get; }

        public GozioBuilding Building { get; }

        public GozioFloor Floor { get; }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}
