using System.Collections.Generic;
using SolteLio.Geography.Maps;
using SolteLio.Messaging;
using SolteLio.SafeZone.Maps.Protocol;

namespace SolteLio.SafeZone.Maps.Service
{
    public static class XBuilderExtensions
    {
        /// <summary>
        /// The builder argument is only used to hang the method off XFragment.Build; the viewport
        /// corners and zoom are copied flat into the request.
        /// </summary>
        public static XSafeZoneMapStream StartUpdate(this XBuilder<XSafeZoneMapStream> builder, XServerId safeZoneId, XStringId streamId, string type, MapStreamViewport viewport, IEnumerable<string> subtypes, IEnumerable<XStringId> userGroupIds)
        {
            return new XSafeZoneMapStream()
            {
                SafeZoneId = safeZoneId,
                Id = streamId,
                Type = type,
                TopLeftLatitude = viewport.TopLeft.Latitude,
                TopLeftLongitude = viewport.TopLeft.Longitude,
                BottomRightLatitude = viewport.BottomRight.Latitude,
                BottomRightLongitude = viewport.BottomRight.Longitude,
                ZoomLevel = viewport.ZoomLevel,
                Subtypes = subtypes,
                UserGroupIds = userGroupIds
            };
        }


        /// <summary>
        /// A stop request carries only the zone, the stream id and the flag, with no viewport, type
        /// or filters.
        /// </summary>
        public static XSafeZoneMapStream Stop(this XBuilder<XSafeZoneMapStream> builder, XServerId safeZoneId, XStringId id)
        {
            return new XSafeZoneMapStream()
            {
                SafeZoneId = safeZoneId,
                Id = id,
                Stop = true
            };
        }
    }
}
