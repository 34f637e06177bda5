/*
 * Wraps an alert XML element in the SafeZone alerts namespace as a typed fragment, with one
 * property per attribute or child element, each routed through the base class's Get/Set helpers.
 * Identifier properties combine into slash-separated local and global keys, and boolean flags are
 * written only when true. Escalation is decided by looking for a tag. ArgumentValidate applies
 * different required-field checks for raising and for storing an alert. WithEntity builds its
 * result through DeepClone and sets the entity fields inside the clone callback.
 */
using System;
using System.Xml.Linq;

using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.SafeZone.Core.Domain;
using SolteLio.SafeZone.Devices.Protocol;

namespace SolteLio.SafeZone.Alerts.Protocol {
  public class XSafeZoneAlert : XFragment<XSafeZoneAlert> {
    /// <summary>
    /// These names are built from plain strings, so they carry no namespace and match unqualified
    /// attributes; only NoteName and the element XName are placed in the alerts namespace.
    /// </summary>
    private static readonly XName AcknowledgedTimestampName = "acknowledged";
    private static readonly XName AcknowledgerIdName = "acknowledger";
    private static readonly XName CanceledTimestampName = "canceled";
    private static readonly XName CategoryIdName = "category";
    private static readonly XName NoteName = XSafeZoneAlertNames.Namespace.GetName("note");

    /// <summary>
    /// Child element names in a fixed sequence. Nothing in this class reads the array, which is why
    /// it carries the UsedImplicitly marker. Adding a new child-element property means adding its
    /// name here in the intended position.
    /// </summary>
    [UsedImplicitly]
    private static readonly XName[]
      ElementOrder = new[] {
        NoteName,
        XDataForm.XName,
        XSafeZoneAlertRaiser.XName,
        XSafeZoneAlertAcknowledger.XName,
        XSafeZoneAlertEntity.XName,
        XGeoLocation.XName,
        XTags.XName,
        XSafeZoneDevice.XName
      };

    private static readonly XName EntityIdName = "entity";
    private static readonly XName IdName = "id";
    private static readonly XName AnonymousIdName = "aid";
    private static readonly XName IsRemoveName = "remove";
    private static readonly XName IsForceName = "force";
    private static readonly XName IsTestName = "test";
    private static readonly XName MechanismName = "mechanism";
    private static readonly XName RaisedTimestampName = "raised";
    private static readonly XName RaisedTransportTimeName = "raised-transport-time";
    private static readonly XName RaiserIdName = "raiser";
    private static readonly XName ResolverIdName = "resolver";
    private static readonly XName ResolvedTimestampName = "resolved";
    private static readonly XName SafeZoneIdName = "safezone";
    private static readonly XName SenderIdName = "sender";
    private static readonly XName ServerAcknowledgedTimestampName = "server-acknowledged";
    private static readonly XName ServerCanceledTimestampName = "server-canceled";
    private static readonly XName ServerRaisedTimestampName = "server-raised";
    private static readonly XName ServerResolvedTimestampName = "server-resolved";
    private static readonly XName ServerTimestampName = "server-timestamp";
    private static readonly XName StateName = "state";

    private static readonly XName TimestampName = "timestamp";

    private static readonly XName TransportTimeName = "transport-time";
    private static readonly XName TypeName = "type";
    private static readonly XName TriggerName = "trigger";
    private static readonly XName VersionName = "ver";
    /// <summary>
    /// Hides the base class's JName and XName with this element's own identifiers.
    /// </summary>
    public new const string JName = "szalert_alert";

    public new static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("alert");

    /// <summary>
    /// Delegates to the base Cast, so conversion rules for a mismatched or null element are
    /// whatever Cast applies.
    /// </summary>
    public static explicit operator XSafeZoneAlert(XElement value) {
      return XFragment<XSafeZoneAlert>.Cast(value);
    }

    public XServerId SafeZoneId {
      get => Get<XServerId>(SafeZoneIdName);
      set => Set(SafeZoneIdName, value);
    }

    public XAccountId RaiserId {
      get => Get<XAccountId>(RaiserIdName);
      set => Set(RaiserIdName, value);
    }

    public XStringId Id {
      get => Get<XStringId>(IdName);
      set => Set(IdName, value);
    }

    public XStringId AnonymousId {
      get => Get<XStringId>(AnonymousIdName);
      set => Set(AnonymousIdName, value);
    }

    /// <summary>
    /// Requires both RaiserId and Id, otherwise it throws InvalidOperationException. For example,
    /// raiser "r1" and id "a7" give "r1/a7".
    /// </summary>
    public XStringId LocalId {
      get {
        if (RaiserId == null || Id == null) throw new InvalidOperationException();
        return (XStringId)$"{RaiserId}/{Id}";
      }
    }

    /// <summary>
    /// Same as LocalId prefixed by the safe zone, so "sz", "r1", "a7" give "sz/r1/a7". All three
    /// parts must be set or it throws.
    /// </summary>
    public XStringId GlobalId {
      get {
        if (SafeZoneId == null || RaiserId == null || Id == null) throw new InvalidOperationException();
        return (XStringId)$"{SafeZoneId}/{RaiserId}/{Id}";
      }
    }

    public DateTimeOffset? AcknowledgedTimestamp {
      get => Get<DateTimeOffset?>(AcknowledgedTimestampName);
      set => Set(AcknowledgedTimestampName, value);
    }

    /// <summary>
    /// A child element found by its type, distinct from AcknowledgerId, which is a plain attribute.
    /// The two are not kept in sync here.
    /// </summary>
    public XSafeZoneAlertAcknowledger Acknowledger {
      get => Get<XSafeZoneAlertAcknowledger>();
      set => Set(value);
    }

    public XBareId AcknowledgerId {
      get => Get<XBareId>(AcknowledgerIdName);
      set => Set(AcknowledgerIdName, value);
    }

    public XBareId ResolverId {
      get => Get<XBareId>(ResolverIdName);
      set => Set(ResolverIdName, value);
    }

    public DateTimeOffset? CanceledTimestamp {
      get => Get<DateTimeOffset?>(CanceledTimestampName);
      set => Set(CanceledTimestampName, value);
    }

    public XStringId CategoryId {
      get => Get<XStringId>(CategoryIdName);
      set => Set(CategoryIdName, value);
    }

    /// <summary>
    /// Stored as a child element in the alerts namespace via GetElem/SetElem rather than as an
    /// attribute.
    /// </summary>
    public string Note {
      get => GetElem<string>(NoteName);
      set => SetElem(NoteName, value);
    }

    public XDataForm DataForm {
      get => Get<XDataForm>();
      set => Set(value);
    }

    public XSafeZoneAlertEntity Entity {
      get => Get<XSafeZoneAlertEntity>();
      set => Set(value);
    }

    public XAccountId EntityId {
      get => Get<XAccountId>(EntityIdName);
      set => Set(EntityIdName, value);
    }

    /// <summary>
    /// Uses TagsOrEmpty so an alert with no tags element reports false instead of failing on null.
    /// </summary>
    public bool IsEscalated => TagsOrEmpty.Contains(XTag.Build.EscalatedTag(true));

    public bool IsRemove {
      get => Get<bool?>(IsRemoveName) ?? false;
      // A false value is passed to Set as null, and the getter's "?? false" reads an absent value
      // back as false. Only a true flag is written out. IsForce and IsTest follow the same
      // pattern.
      set => Set(IsRemoveName, value ? true : default(bool?));
    }

    public bool IsForce {
      get => Get<bool?>(IsForceName) ?? false;
      set => Set(IsForceName, value ? true : default(bool?));
    }

    public bool IsTest {
      get => Get<bool?>(IsTestName) ?? false;
      set => Set(IsTestName, value ? true : default(bool?));
    }

    public XGeoLocation Location {
      get => Get<XGeoLocation>();
      set => Set(value);
    }

    public string Mechanism {
      get => Get<string>(MechanismName);
      set => Set(MechanismName, value);
    }

    public DateTimeOffset? RaisedTimestamp {
      get => Get<DateTimeOffset?>(RaisedTimestampName);
      set => Set(RaisedTimestampName, value);
    }

    public TimeSpan? RaisedTransportTime {
      get => Get<TimeSpan?>(RaisedTransportTimeName);
      set => Set(RaisedTransportTimeName, value);
    }

    public XSafeZoneAlertRaiser Raiser {
      get => Get<XSafeZoneAlertRaiser>();
      set => Set(value);
    }

    public DateTimeOffset? ResolvedTimestamp {
      get => Get<DateTimeOffset?>(ResolvedTimestampName);
      set => Set(ResolvedTimestampName, value);
    }

    public XBareId SenderId {
      get => Get<XBareId>(SenderIdName);
      set => Set(SenderIdName, value);
    }

    public DateTimeOffset? ServerAcknowledgedTimestamp {
      get => Get<DateTimeOffset?>(ServerAcknowledgedTimestampName);
      set => Set(ServerAcknowledgedTimestampName, value);
    }

    public DateTimeOffset? ServerCanceledTimestamp {
      get => Get<DateTimeOffset?>(ServerCanceledTimestampName);
      set => Set(ServerCanceledTimestampName, value);
    }

    public DateTimeOffset? ServerRaisedTimestamp {
      get => Get<DateTimeOffset?>(ServerRaisedTimestampName);
      set => Set(ServerRaisedTimestampName, value);
    }

    public DateTimeOffset? ServerResolvedTimestamp {
      get => Get<DateTimeOffset?>(ServerResolvedTimestampName);
      set => Set(ServerResolvedTimestampName, value);
    }

    public DateTimeOffset? ServerTimestamp {
      get => Get<DateTimeOffset?>(ServerTimestampName);
      set => Set(ServerTimestampName, value);
    }

    public string State {
      get => Get<string>(StateName);
      set => Set(StateName, value);
    }

    public XTags Tags {
      get => Get<XTags>();
      set => Set(value);
    }

    /// <summary>
    /// Gives callers a non-null tag set when the tags element is absent.
    /// </summary>
    public XTags TagsOrEmpty => Tags ?? XTags.Empty;

    public DateTimeOffset? Timestamp {
      get => Get<DateTimeOffset?>(TimestampName);
      set => Set(TimestampName, value);
    }

    public TimeSpan? TransportTime {
      get => Get<TimeSpan?>(TransportTimeName);
      set => Set(TransportTimeName, value);
    }

    public string Type {
      get => Get<string>(TypeName);
      set => Set(TypeName, value);
    }

    public string Trigger {
      get => Get<string>(TriggerName);
      set => Set(TriggerName, value);
    }

    public string Version {
      get => Get<string>(VersionName);
      set => Set(VersionName, value);
    }

    public XSafeZoneDevice Device {
      get => Get<XSafeZoneDevice>();
      set => Set(value);
    }

    /// <summary>
    /// Only the two listed contexts are checked. Any other context string passes with no checks at
    /// all.
    /// </summary>
    public override void ArgumentValidate(string context) {
      switch (context) {
        case "Manager.Raise":
          // When raising, SafeZoneId may be null (IsNullOrSafeZoneId). Storage.Add below requires
          // it to be non-null.
          Argument.IsNullOrSafeZoneId(nameof(SafeZoneId), SafeZoneId);
          Argument.IsNotNull<XAccountId>(nameof(RaiserId), RaiserId);
          Argument.IsNotNull<XStringId>(nameof(Id), Id);
          Argument.IsNotNull<DateTimeOffset>(nameof(Timestamp), Timestamp);
          // ReSharper disable once PossibleNullReferenceException
          Argument.IsNotEmpty(nameof(Type), Type);
          // Passes the same context through, so the location's own rules for this operation apply.
          Argument.IsValid(context, nameof(Location), Location);
          break;

        case "Storage.Add":
          Argument.IsNotNull<XServerId>(nameof(SafeZoneId), SafeZoneId);
          Argument.IsNotNull<XAccountId>(nameof(RaiserId), RaiserId);
          Argument.IsNotNull<XStringId>(nameof(Id), Id);
          Argument.IsNotNull<DateTimeOffset>(nameof(Timestamp), Timestamp);
          // Storing additionally requires the server and raised timestamps, which the raise path
          // does not demand.
          Argument.IsNotNull<DateTimeOffset>(nameof(ServerTimestamp), ServerTimestamp);
          Argument.IsNotNull<DateTimeOffset>(nameof(RaisedTimestamp), RaisedTimestamp);
          Argument.IsNotNull<DateTimeOffset>(nameof(ServerRaisedTimestamp), ServerRaisedTimestamp);
          // ReSharper disable once PossibleNullReferenceException
          Argument.IsNotEmpty(nameof(Type), Type);
          // Only "active" and "canceled" are accepted as stored states.
          Argument.IsOneOf(nameof(State), State,
            "active", "canceled");
          Argument.IsValid(context, nameof(Location), Location);
          // A canceled alert must carry both the client and the server cancel timestamps.
          if (State == "canceled") {
            Argument.IsNotNull<DateTimeOffset>(nameof(CanceledTimestamp), CanceledTimestamp);
            Argument.IsNotNull<DateTimeOffset>(nameof(ServerCanceledTimestamp), ServerCanceledTimestamp);
          }

          break;
      }
    }

    // ReSharper disable once UnusedMethodReturnValue.Global
    public XSafeZoneAlert WithEntity(XAccountId id, XDataForm dataForm) {
      // Callers must use the returned alert. EntityId is always assigned, even when null.
      return this.DeepClone(x => {
        x.EntityId = id;
        // A null dataForm clears the entity element. Otherwise the form is wrapped in a new entity
        // element.
        x.Entity = dataForm == null
          ? null
          : new XSafeZoneAlertEntity {
            DataForm = dataForm
          };
      });
    }
  }
}
