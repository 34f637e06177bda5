/*
 * Typed view of a safe-zone feature that carries well-being option items; it can be cast from a
 * raw XElement or from a general XSafeZoneFeature.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.Core.Protocol;

public class XSafeZoneWellBeingFeature : XSafeZoneFeature<XSafeZoneWellBeingFeature>
{
    public static explicit operator XSafeZoneWellBeingFeature(XElement value)
        => Cast(value);

    public static explicit operator XSafeZoneWellBeingFeature(XSafeZoneFeature value)
        => Cast((XElement)value);

    public XSafeZoneWellBeingOptionItems OptionItems
    {
        get => Get<XSafeZoneWellBeingOptionItems>();
        set => Set(value);
    }

    /// <summary>
    /// False both when OptionItems is missing and when it is empty, because null?.Any() yields null
    /// and null == true is false.
    /// </summary>
    public bool HasOptions => OptionItems?.Any() == true;

    public IEnumerable<XSafeZoneOverride> OverridesFor(XTags tags)
        => Overrides.Where(x => x.AppliesTo(tags));
}
