using SolteLio.Gozio;


namespace SolteLio.Gozio
{
    /// <summary>
    /// Resolved position data. CreateGeoLocation dereferences Floor, so it must not be null.
    /// </summary>
    public class GozioLocationEventContext
    {
        public GozioLocationEventContext([NotNull] GozioSite site, [NotNull] GozioBuilding building, [NotNull] GozioFloor floor, double latitude, double longitude)
        {
            Site = site;
            Building = building;
            Floor = floor;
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
