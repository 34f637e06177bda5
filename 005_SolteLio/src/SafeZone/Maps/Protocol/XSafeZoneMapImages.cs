/*
 * Typed fragment for an images element in the SafeZone map namespace. Enumerating it yields
 * whatever the base GetAll returns for XSafeZoneMapImage, so the fragment can be used directly in
 * foreach or LINQ.
 */
using SolteLio.Messaging;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneMapImages : XFragment<XSafeZoneMapImages>, IEnumerable<XSafeZoneMapImage>
    {
        public static explicit operator XSafeZoneMapImages(XElement element) => Cast(element);

        public XSafeZoneMapImages()
        {
        }

        private static readonly XName SafeZoneIdName = "safezone";

        public IEnumerable<XSafeZoneMapImage> MapImages => GetAll<XSafeZoneMapImage>();

        /// <summary>
        /// The non-generic enumerator forwards to the generic one, so both walk the same MapImages
        /// sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public IEnumerator<XSafeZoneMapImage> GetEnumerator() => MapImages.GetEnumerator();

        public static readonly XName XName = XSafeZoneMapNames.Namespace.GetName("images");
    }
}
