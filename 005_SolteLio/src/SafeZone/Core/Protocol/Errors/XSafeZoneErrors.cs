/*
 * Shared stanza error that combines a not-allowed condition, the error type "cancel" and an
 * XSafeZoneOutOfBounds child element, sealed once during static initialization.
 */
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;

namespace SolteLio.SafeZone.Core.Protocol.Errors;

public static class XSafeZoneErrors
{
    public static readonly XStanzaError OutOfBounds =
        new XStanzaNotAllowed().ToError("cancel", (XElement)new XSafeZoneOutOfBounds())
                               .AsSealed();
}
