/*
 * Typed wrapper for the out-of-bounds error element, cast from XElement through the base Cast and
 * named by XSafeZoneErrorNames.OutOfBounds.
 */
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Core.Protocol.Errors;

public class XSafeZoneOutOfBounds : XFragment<XSafeZoneOutOfBounds>
{
    public static explicit operator XSafeZoneOutOfBounds(XElement value)
        => Cast(value);

    public new static readonly XName XName = XSafeZoneErrorNames.OutOfBounds;
}
