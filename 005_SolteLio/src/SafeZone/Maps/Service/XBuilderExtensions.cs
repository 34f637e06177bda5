/*
 * Extends fragment builders with constructors for map stream, layer query and layer delete
 * requests, so callers write XFragment<T>.Build.Method(...) and get a filled request object. None
 * of these methods checks its arguments or reads the builder value. The builder's type argument
 * only selects which method applies.
 */
using System.Collections.Generic;
using SolteLio.Geography.Maps;
using SolteLio.Messaging;
using SolteLio.SafeZone.Maps.Protocol;

namespace SolteLio.SafeZone.Maps.Service
{
    public static class XBuilderExtensions
    {
        /// <summary>
        /// Flattens the viewport into its two corner coordinates and its zoom level. The zone and
        /// stream id set here are the same pair that Stop needs to end this stream.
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
        /// A stop request carries only the zone, the stream id and the Stop flag. Type, viewport,
        /// subtypes and user groups stay unset.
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

        /// <summary>
        /// A layers query carries only the zone id; the reply fills in the layers.
        /// </summary>
        public static XSafeZoneMapLayers Get(this XBuilder<XSafeZoneMapLayers> builder, XServerId safeZoneId)
        {
            return new XSafeZoneMapLayers()
            {
                SafeZoneId = safeZoneId
            };
        }

        public static XSafeZoneDeleteMapLayer Delete(this XBuilder<XSafeZoneDeleteMapLayer> builder, XServerId safeZoneId, XStringId mapLayerId)
        {
            return new XSafeZoneDeleteMapLayer()
            {
                SafeZoneId = safeZoneId,
                Id = mapLayerId
            };
        }
    }
}
