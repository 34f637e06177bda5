/*
 * Enumerable wrapper over a wellbeing-option-items element whose children are the option items.
 * Enumeration reads Items afresh, so it reflects the current XML each time.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Core.Protocol;

public class XSafeZoneWellBeingOptionItems : XFragment<XSafeZoneWellBeingOptionItems>, IEnumerable<XSafeZoneWellBeingOptionItem>
{
    public static readonly XName XName = XSafeZoneNames.Namespace.GetName("wellbeing-option-items");

    public static explicit operator XSafeZoneWellBeingOptionItems(XElement value)
        => Cast(value);

    public IEnumerable<XSafeZoneWellBeingOptionItem> Items
    {
        get => GetAll<XSafeZoneWellBeingOptionItem>();
        set => Set(value);
    }

    public void Add(XSafeZoneWellBeingOptionItem value)
    {
        // A null item is ignored without error.
        if ((XSafeZoneWellBeingOptionItem)value == null)
            return;

        // A new item is inserted right after the last existing one, keeping insertion order. With
        // no items yet, the Items setter creates the first one from a single-element sequence.
        var last = Items.LastOrDefault();

        if (last != null)
            last.Element.AddAfterSelf((XElement)value);
        else
            Items = value.Yield();
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public IEnumerator<XSafeZoneWellBeingOptionItem> GetEnumerator() => Items.GetEnumerator();
}
