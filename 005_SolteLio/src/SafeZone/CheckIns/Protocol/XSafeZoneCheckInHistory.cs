/*
 * Represents a check-in history element in the check-in namespace. It carries a safe zone id and a
 * start and optional end time as named values, plus the child check-ins, a result-set block and
 * tags. Every property reads and writes through the fragment base class's Get, Set and GetAll
 * helpers, keyed either by a name or by the child type. A history with no end time counts as a
 * snapshot. Validation requires the safe zone id and the start time.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
  public class XSafeZoneCheckInHistory : XFragment<XSafeZoneCheckInHistory>
  {
    public static readonly XName XName = XSafeZoneCheckInNames.Namespace.GetName("history");
    /// <summary>
    /// Sets the order of the child elements: check-ins first, then the result set, then tags.
    /// Nothing in this class reads it directly.
    /// </summary>
    [UsedImplicitly]
    private static readonly XName[] ElementOrder = new XName[3]
    {
      XSafeZoneCheckIn.XName,
      XRsmSet.XName,
      XTags.XName
    };
    /// <summary>
    /// Short local names under which the end time, safe zone id and start time are stored through
    /// Get and Set.
    /// </summary>
    private static readonly XName EndTimestampName = (XName) "end";
    private static readonly XName SafeZoneIdName = (XName) "safezone";
    private static readonly XName StartTimestampName = (XName) "start";

    public static explicit operator XSafeZoneCheckInHistory(XElement value) => XFragment<XSafeZoneCheckInHistory>.Cast(value);

    public XServerId SafeZoneId
    {
      get => this.Get<XServerId>(XSafeZoneCheckInHistory.SafeZoneIdName);
      set => this.Set<XServerId>(XSafeZoneCheckInHistory.SafeZoneIdName, value);
    }

    public DateTimeOffset? StartTimestamp
    {
      get => this.Get<DateTimeOffset?>(XSafeZoneCheckInHistory.StartTimestampName);
      set => this.Set<DateTimeOffset?>(XSafeZoneCheckInHistory.StartTimestampName, value);
    }

    public DateTimeOffset? EndTimestamp
    {
      get => this.Get<DateTimeOffset?>(XSafeZoneCheckInHistory.EndTimestampName);
      set => this.Set<DateTimeOffset?>(XSafeZoneCheckInHistory.EndTimestampName, value);
    }

    /// <summary>
    /// Example: with a start time set and no end time, this returns true. Setting any end time
    /// makes it false.
    /// </summary>
    public bool IsSnapshot => !this.EndTimestamp.HasValue;

    public XTags Tags
    {
      get => this.Get<XTags>();
      set => this.Set<XTags>(value);
    }

    public IEnumerable<XSafeZoneCheckIn> CheckIns
    {
      get => this.GetAll<XSafeZoneCheckIn>();
      set => this.Set<XSafeZoneCheckIn>(value);
    }

    public XRsmSet RsmSet
    {
      get => this.Get<XRsmSet>();
      set => this.Set<XRsmSet>(value);
    }

    /// <summary>
    /// Only the safe zone id and the start time are checked. The end time, check-ins, tags and
    /// result set may all be absent. An unset nullable start time is rejected as null.
    /// </summary>
    public override void ArgumentValidate(string context)
    {
      Argument.IsNotNull<XServerId>("SafeZoneId", this.SafeZoneId);
      Argument.IsNotNull<DateTimeOffset>("StartTimestamp", this.StartTimestamp);
    }
  }
}
