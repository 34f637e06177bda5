using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Extensibility;
using System;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Notifications.Protocol
{
  /// <summary>
  /// Represents a notification that can be sent to some set of recipients.
  /// </summary>
  [HasInheritedAttribute]
  public class XSafeZoneNotification : XFragment<XSafeZoneNotification>
  {
    /// <summary>
    /// Represents the elements of this fragment.
    /// </summary>
    [UsedImplicitly]
    private static readonly XName[] ElementOrder =
    {
      XSafeZoneNotificationRecipients.XName,
      XSafeZoneNotificationPush.XName,
      XSafeZoneNotificationSms.XName,
      XSafeZoneNotificationInReach.XName,
      XSafeZoneNotificationEmail.XName,
      XSafeZoneNotificationDesktop.XName,
      XTags.XName
    };

    /// <summary>
    /// The JName for this fragment.
    /// </summary>
    public const string JName = "sznotify_notification";

    /// <summary>
    /// The set of the name of this fragment.
    /// </summary>
    public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("notification");

    /// <summary>
    /// The set of name of the id field.
    /// </summary>
    private static readonly XName IdName = "id";

    /// <summary>
    /// The set of name of the safeZone id field.
    /// </summary>
    private static readonly XName SafeZoneIdName = "safezone";

    /// <summary>
    /// The set of name of the sender id field.
    /// </summary>
    private static readonly XName SenderIdName = "sender";

    /// <summary>
    /// The set of name of the template id field.
    /// </summary>
    private static readonly XName TemplateIdName = "template";

    /// <summary>
    /// The name of the timestamp element attribute.
    /// </summary>
    private static readonly XName TimestampName = "timestamp";

    /// <summary>
    /// An explicit cast from <see cref="XElement"/> to a <see cref="XSafeZoneNotification"/>.
    /// </summary>
    /// <param name="value">The value to cast from.</param>
    /// <returns>A fragment instance from the given element.</returns>
    public static explicit operator XSafeZoneNotification(XElement value)
    {
      // Delegates to the fragment base conversion of the element into this fragment type.
      return Cast(value);
    }

    /// <summary>
    /// Gets or sets the body of this notification.
    /// </summary>
    public XSafeZoneNotificationEmail Email
    {
      get => Get<XSafeZoneNotificationEmail>();
      set => Set(value);
    }

    /// <summary>
    /// Gets or sets the desktop body of this notification.
    /// </summary>
    public XSafeZoneNotificationDesktop Desktop
    {
      get => Get<XSafeZoneNotificationDesktop>();
      set => Set(value);
    }

    /// <summary>
    /// Gets a value indicating whether this instance has email.
    /// </summary>
    public bool HasEmail
    {
      // Each channel is optional; a Has flag is true only when that channel's child element is
      // present.
      get => Email != null;
    }

    /// <summary>
    /// Gets a value indicating whether this instance has desktop.
    /// </summary>
    public bool HasDesktop
    {
      get => Desktop != null;
    }

    /// <summary>
    /// Gets a value indicating whether this instance has push.
    /// </summary>
    public bool HasPush
    {
      get => Push != null;
    }

    /// <summary>
    /// Gets a value indicating whether this instance has sms.
    /// </summary>
    public bool HasSms
    {
      get => Sms != null;
    }

    /// <summary>
    /// Gets a value indicating whether this instance has inReach.
    /// </summary>
    public bool HasInReach
    {
      get => InReach != null;
    }

    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <value>
    /// The identifier.
    /// </value>
    public XStringId Id
    {
      // Id, SafeZoneId, SenderId, TemplateId and Timestamp are stored under their own names, while
      // the channel bodies, recipients and tags are child fragments looked up by type.
      get => Get<XStringId>(IdName);
      set => Set(IdName, value);
    }

    /// <summary>
    /// Gets or sets the body of this notification.
    /// </summary>
    public XSafeZoneNotificationPush Push
    {
      get => Get<XSafeZoneNotificationPush>();
      set => Set(value);
    }

    /// <summary>
    /// Gets or sets the recipients of this notification.
    /// </summary>
    public XSafeZoneNotificationRecipients Recipients
    {
      get => Get<XSafeZoneNotificationRecipients>();
      set => Set(value);
    }

    /// <summary>
    /// Gets or sets the safe zone ID where the notification originated.
    /// </summary>
    public XServerId SafeZoneId
    {
      get => Get<XServerId>(SafeZoneIdName);
      set => Set(SafeZoneIdName, value);
    }

    /// <summary>
    /// Gets or sets the Account ID of the person who caused the notification to be sent.
    /// </summary>
    public XBareId SenderId
    {
      get => Get<XBareId>(SenderIdName);
      set => Set(SenderIdName, value);
    }

    /// <summary>
    /// Gets or sets the sms body of this notification.
    /// </summary>
    public XSafeZoneNotificationSms Sms
    {
      get => Get<XSafeZoneNotificationSms>();
      set => Set(value);
    }

    /// <summary>
    /// Gets or sets the inReach body of this notification.
    /// </summary>
    public XSafeZoneNotificationInReach InReach
    {
      get => Get<XSafeZoneNotificationInReach>();
      set => Set(value);
    }

    /// <summary>
    /// Gets or sets the tags associated with this alert.
    /// </summary>
    public XTags Tags
    {
      get => Get<XTags>();
      set => Set(value);
    }

    /// <summary>
    /// Gets the tags or an empty tags if <see cref="Tags"/> is null.
    /// </summary>
    public XTags TagsOrEmpty
    {
      // Lets callers read tags without a null check; Tags itself stays null when no tags element
      // exists.
      get => Tags ?? XTags.Empty;
    }

    /// <summary>
    /// Gets or sets the Template identifier.
    /// </summary>
    public string TemplateId
    {
      get => Get<string>(TemplateIdName);
      set => Set(TemplateIdName, value);
    }

    /// <summary>
    /// Gets or sets the timestamp of when the notification is created.
    /// </summary>
    public DateTimeOffset? Timestamp
    {
      // Nullable, so a notification without a timestamp reads as null rather than a default date.
      get => Get<DateTimeOffset?>(TimestampName);
      set => Set(TimestampName, value);
    }

    /// <summary>
    /// Argument validates this instance and all fragments it contains.
    /// </summary>
    /// <param name="context">A value that describes the context where the failure occurred. The supplied value may be null.</param>
    public override void ArgumentValidate(string context)
    {
      // SafeZoneId and SenderId must be present; these two checks do not pass the context along.
      Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
      Argument.IsNotNull(nameof(SenderId), SenderId);
      // Recipients are required and must themselves be valid, whereas every delivery channel below
      // may be absent but must be valid when present.
      Argument.IsValid(context, nameof(Recipients), Recipients);
      // A notification with no channel at all still passes validation; only recipients, safe zone
      // and sender are mandatory.
      Argument.IsValidOrNull(context, nameof(Push), Push);
      Argument.IsValidOrNull(context, nameof(Email), Email);
      Argument.IsValidOrNull(context, nameof(Sms), Sms);
      Argument.IsValidOrNull(context, nameof(Desktop), Desktop);
      Argument.IsValidOrNull(context, nameof(InReach), InReach);
    }
  }
}
