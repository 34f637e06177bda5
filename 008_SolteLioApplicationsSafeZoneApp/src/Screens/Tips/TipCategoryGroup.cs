/*
 * A list of tip categories that belong to one safe zone, carrying that zone's display name, which
 * is fixed at construction.
 */
using System.Collections.Generic;
using SolteLio.SafeZone.Tips.Protocol;

namespace SolteLio.Applications.SafeZoneApp.Screens.Tips
{
    public class TipCategoryGroup : List<XSafeZoneTipCategory>
    {
        public TipCategoryGroup([NotNull] string safeZoneDisplayName) =>
            SafeZoneDisplayName = safeZoneDisplayName;

        public string SafeZoneDisplayName { get; }
    }
}
