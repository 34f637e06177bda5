/*
 * Plain settable data holders for a Gozio building and its floors.
 */
using SolteLio.Gozio.Models;
using System.Collections.Generic;

namespace SolteLio.Gozio
{
    public class GozioBuilding
    {
        public int SiteId { get; set; }
        public int BuildingId { get; set; }
        public IEnumerable<GozioFloor> Floors { get; set; }
    }

    public class GozioFloor
    {
        public int FloorId { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public bool NavigationEnabled { get; set; }
        public bool MapEnabled { get; set; }
        /// <summary>
        /// LevelIndex becomes the GeoLocation level. Name, or ShortName when Name is null, becomes
        /// its floor label.
        /// </summary>
        public int LevelIndex { get; set; }
    }
}
