/*
 * Models a single safe-zone check-in as an XML fragment. Each property reads or writes one named
 * value through the base class's Get and Set, while the data form, geolocation and tags are child
 * elements looked up by type. Two ids are derived from the stored safe zone and user rather than
 * stored themselves. Boolean flags hand Set a null for false and read a missing value as false.
 * ArgumentValidate takes a context string that selects which values must be present.
 */
namespace SolteLio.SafeZone.CheckIns.Protocol
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Annotations;
    using SolteLio.Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using Messaging.Modules.Tags.Protocol;
    using Messaging.Modules.UserLocation.Protocol;
    using Newtonsoft.Json;
    using PostSharp.Patterns.Contracts;
    using SafeZone.Users.Protocol;

    public class XSafeZoneCheckIn : XFragment<XSafeZoneCheckIn>
    {
        public const string JName = "szcheckin_checkin";

        /// <summary>
        /// Conversion from a raw element is delegated to the base class's Cast, so callers write
        /// (XSafeZoneCheckIn)element to get a typed view.
        /// </summary>
        public static explicit operator XSafeZoneCheckIn(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// The null-conditional lets a null check-in convert to a null form instead of throwing.
        /// </summary>
        public static implicit operator XDataForm(XSafeZoneCheckIn value)
        {
            return value?.DataForm;
        }

        private static readonly XName SafeZoneIdName = XName.Get("safezone");
        private static readonly XName UserIdName = XName.Get("user");

        private static readonly XName TypeName = XName.Get("type");
        private static readonly XName StatusName = XName.Get("status");
        private static readonly XName IsRemoveName = XName.Get("remove");

        private static readonly XName VersionName = XName.Get("ver");
        private static readonly XName CheckInTimestampName = XName.Get("in");
        private static readonly XName CheckOutTimestampName = XName.Get("out");

        /// <summary>
        /// Lists the child element names in order: data form, then location, then tags. The
        /// annotation marks it as read without a direct reference in this code.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            // Elements:
            XDataForm.XName,
            XGeoLocation.XName,
            XTags.XName
        };

        private static readonly XName EscalatedTimestampName = XName.Get("escalated");
        private static readonly XName EscalateIdName = XName.Get("escalate-id");
        private static readonly XName EscalateTimestampName = XName.Get("escalate");

        private static readonly XName IsAutoName = XName.Get("auto");
        private static readonly XName IsDemandName = XName.Get("demand");

        private static readonly XName ExpiresAtName = XName.Get("expires-at");
        private static readonly XName ExpiresInMinutesName = XName.Get("expires-in");
        private static readonly XName StaleInMinutesName = XName.Get("stale-in");
        private static readonly XName LastRecoveryPushName = XName.Get("last-recovery-push");

        private static readonly XName TimestampName = XName.Get("timestamp");

        public static readonly XName XName = XSafeZoneCheckInNames.Namespace.GetName("checkin");

        public XServerId SafeZoneId
        {
            get => this.Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        public XAccountId UserId
        {
            get => this.Get<XAccountId>(UserIdName);
            set => Set(UserIdName, value);
        }

        /// <summary>
        /// Needs both SafeZoneId and UserId and throws InvalidOperationException if either is
        /// missing. Otherwise it joins their string forms with a slash, so safe zone sz1 and user
        /// u7 give sz1/u7.
        /// </summary>
        public XStringId GlobalId
        {
            get => SafeZoneId == null || UserId == null
                ? throw new System.InvalidOperationException()
                : (XStringId) $"{SafeZoneId}/{UserId}";
        }

        /// <summary>
        /// Unlike GlobalId, only UserId is needed; a missing user throws InvalidOperationException,
        /// and the account id becomes a string id by cast.
        /// </summary>
        public XStringId LocalId
        {
            get
            {
                return UserId == null
                    ? throw new System.InvalidOperationException()
                    : (XStringId) UserId;
            }
        }

        public string Type
        {
            get => this.Get<string>(TypeName);
            set => Set(TypeName, value);
        }

        public string Status
        {
            get => this.Get<string>(StatusName);
            set => Set(StatusName, value);
        }

        /// <summary>
        /// False is handed to Set as null rather than as false, and a missing or null value reads
        /// back as false, so setting false and never setting it read the same. IsAuto and IsDemand
        /// follow the same rule.
        /// </summary>
        public bool IsRemove
        {
            get => this.Get<bool?>(IsRemoveName) ?? false;
            set => Set(IsRemoveName, value ? (bool?) true : null);
        }

        /// <summary>
        /// This is a plain auto-property that is never passed to Get or Set, so its value stays on
        /// this object and is not read from or written into the element.
        /// </summary>
        public bool IsHistorical { get; set; }

        public string Version
        {
            get => this.Get<string>(VersionName);
            set => Set(VersionName, value);
        }

        public System.DateTimeOffset? CheckInTimestamp
        {
            get => this.Get<System.DateTimeOffset?>(CheckInTimestampName);
            set => Set(CheckInTimestampName, value);
        }

        public System.DateTimeOffset? CheckOutTimestamp
        {
            get => this.Get<System.DateTimeOffset?>(CheckOutTimestampName);
            set => Set(CheckOutTimestampName, value);
        }

        public XDataForm DataForm
        {
            get => this.Get<XDataForm>();
            set => Set(value);
        }

        /// <summary>
        /// Reads the same fragment through the form-fields type by casting via XFragment. Assigning
        /// converts the fields to an XDataForm and stores it the same way the DataForm setter does.
        /// </summary>
        [JsonProperty("x.fields")]
        public XSafeZoneCheckInFormFields Fields
        {
            get => (XSafeZoneCheckInFormFields) (XFragment) this;
            set => Set((XDataForm) value);
        }

        public System.DateTimeOffset? EscalatedTimestamp
        {
            get => this.Get<System.DateTimeOffset?>(EscalatedTimestampName);
            set => Set(EscalatedTimestampName, value);
        }

        public XStringId EscalateId
        {
            get => this.Get<XStringId>(EscalateIdName);
            set => Set(EscalateIdName, value);
        }

        public System.DateTimeOffset? EscalateTimestamp
        {
            get => this.Get<System.DateTimeOffset?>(EscalateTimestampName);
            set => Set(EscalateTimestampName, value);
        }

        public System.DateTimeOffset? ExpiresAt
        {
            get => this.Get<System.DateTimeOffset?>(ExpiresAtName);
            set => Set(ExpiresAtName, value);
        }

        public int? ExpiresInMinutes
        {
            get => this.Get<int?>(ExpiresInMinutesName);
            set => Set(ExpiresInMinutesName, value);
        }

        public int? StaleInMinutes
        {
            get => this.Get<int?>(StaleInMinutesName);
            set => Set(StaleInMinutesName, value);
        }

        public bool IsAuto
        {
            get => this.Get<bool?>(IsAutoName) ?? false;
            set => Set(IsAutoName, value ? (bool?) true : null);
        }

        public bool IsDemand
        {
            get => this.Get<bool?>(IsDemandName) ?? false;
            set => Set(IsDemandName, value ? (bool?) true : null);
        }

        public System.DateTimeOffset? LastRecoveryPush
        {
            get => this.Get<System.DateTimeOffset?>(LastRecoveryPushName);
            set => Set(LastRecoveryPushName, value);
        }

        public XGeoLocation Location
        {
            get => this.Get<XGeoLocation>();
            set => Set(value);
        }

        public XTags Tags
        {
            get => this.Get<XTags>();
            set => Set(value);
        }

        /// <summary>
        /// Falls back to XTags.Empty when Tags is null, so GroupIds and CustomGroupIds can be
        /// enumerated without null checks. CustomGroupIds passes excludeBuiltin: true to leave
        /// built-in groups out.
        /// </summary>
        public XTags TagsOrEmpty => Tags ?? XTags.Empty;

        public IEnumerable<XStringId> GroupIds => TagsOrEmpty.GetUserGroupIds();

        public IEnumerable<XStringId> CustomGroupIds => TagsOrEmpty.GetUserGroupIds(excludeBuiltin: true);

        public System.DateTimeOffset? Timestamp
        {
            get => this.Get<System.DateTimeOffset?>(TimestampName);
            set => Set(TimestampName, value);
        }

        /// <summary>
        /// The context must exactly match one of three case-sensitive strings; any other value runs
        /// no checks. Every case needs UserId, Timestamp and a Location accepted by
        /// Argument.IsValid for that context. Storage.Add and Workflow.Escalate also need
        /// SafeZoneId, plus CheckInTimestamp for Storage.Add or EscalatedTimestamp for
        /// Workflow.Escalate.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            switch (context)
            {
                case "Manager.Raise":
                    Argument.IsNotNull(UserId);
                    Argument.IsNotNull(Timestamp);
                    Argument.IsValid(context, "Location", Location);
                    break;
                case "Storage.Add":
                    Argument.IsNotNull(SafeZoneId);
                    Argument.IsNotNull(UserId);
                    Argument.IsNotNull(Timestamp);
                    Argument.IsNotNull(CheckInTimestamp);
                    Argument.IsValid(context, "Location", Location);
                    break;
                case "Workflow.Escalate":
                    Argument.IsNotNull(SafeZoneId);
                    Argument.IsNotNull(UserId);
                    Argument.IsNotNull(Timestamp);
                    Argument.IsValid(context, "Location", Location);
                    Argument.IsNotNull(EscalatedTimestamp);
                    break;
            }
        }
    }
}
