/*
 * Typed fragment for a layers element: a SafeZone id that can be read and written under the
 * safezone key, plus an enumerable of layer entries. GetMapLayersAsync in the client extensions
 * builds one of these from a SafeZone id to use as the request.
 */
using SolteLio.Messaging;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneMapLayers : XFragment<XSafeZoneMapLayers>, IEnumerable<XSafeZoneMapLayer>
    {
        public static explicit operator XSafeZoneMapLayers(XElement element) => Cast(element);

        public XSafeZoneMapLayers()
        {
        }

        private static readonly XName SafeZoneIdName = "safezone";

        public XServerId SafeZoneId { get => Get<XServerId>(SafeZoneIdName); set => Set(SafeZoneIdName, value); }

        public IEnumerable<XSafeZoneMapLayer> MapLayers => GetAll<XSafeZoneMapLayer>();

        /// <summary>
        /// Both enumerators end up in MapLayers, so plain and generic iteration yield the same
        /// entries.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public IEnumerator<XSafeZoneMapLayer> GetEnumerator() => MapLayers.GetEnumerator();

        public static readonly XName XName = XSafeZoneMapNames.Namespace.GetName("layers");
    }
}
