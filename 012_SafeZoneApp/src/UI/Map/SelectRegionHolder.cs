/*
 * Immutable row model for the region list: a row type plus its safe zone and region, held as a
 * Java object so the list adapter can return it.
 */
using System;
using SolteLio.SafeZone.Core.Protocol;

namespace SafeZoneApp.UI.Map
{
    public class SelectRegionHolder : Java.Lang.Object
    {
        public SelectRegionHolder(SelectRegionRowType rowType, XSafeZone safeZone, XSafeZoneRegion region)
        {
            RowType = rowType;
            SafeZone = safeZone;
            Region = region;
        }

        public XSafeZoneRegion Region { get; }

        public SelectRegionRowType RowType { get; }

        public XSafeZone SafeZone { get; }
    }
}
