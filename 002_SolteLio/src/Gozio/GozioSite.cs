/*
 * Holds one parsed site: its id, geofence center and radius, map rotation, navigation flags,
 * optional outdoor parameters, the building ids it lists and the buildings matched to them.
 */
using System.Collections.Generic;

namespace SolteLio.Gozio
{
    public class GozioSite
    {
        public int SiteId { get; set; }
        public bool HasIps { get; set; }

        public bool HasOutdoorIps { get; set; }

        public double Lat { get; set; }
        public double Lon { get; set; }
        public float Radius { get; set; }
        public float SiteRotation { get; set; }
        public IEnumerable<int> BuildingPlaceIds { get; set; }

        public IEnumerable<GozioBuilding> Buildings { get; set; }

        public GozioOutdoorNavigationParameters OutdoorNavigationParameters { get; set; }
    };
}
