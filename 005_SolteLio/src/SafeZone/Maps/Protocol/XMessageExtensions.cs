/*
 * Finds the map changeset element among a message's extra elements and reports whether one is
 * there. Both methods throw ArgumentNullException when the message is null.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public static class XMessageExtensions
    {
        public static XSafeZoneMapChangeset GetMapChangeset([NotNull] this XMessage message)
        {
            if (message == null) throw new ArgumentNullException("message");
            // Only the first element with the changeset name is taken, and any later ones are
            // ignored. HasMapChangeset treats a null result as no changeset.
            var changeset = (XSafeZoneMapChangeset)message.OtherElements.FirstOrDefault(x => x.Name == XSafeZoneMapChangeset.XName);
            return changeset;
        }

        public static Boolean HasMapChangeset([NotNull] this XMessage message)
        {
            if (message == null) throw new ArgumentNullException("message");
            return message.GetMapChangeset() != null;
        }
    }
}
