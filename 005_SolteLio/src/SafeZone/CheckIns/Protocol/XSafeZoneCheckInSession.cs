/*
 * Models a check-in session as an XML fragment. Safe zone, user, region and enter and exit times
 * are named values read and written through the base class's Get and Set, with a data form and
 * tags as child elements. GlobalId is built from the same four values that ArgumentValidate
 * requires.
 */
namespace SolteLio.SafeZone.CheckIns.Protocol
{
    using System.Xml.Linq;
    using Annotations;
    using SolteLio.Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using Messaging.Modules.Tags.Protocol;
    using Newtonsoft.Json;
    using PostSharp.Patterns.Contracts;
    using SafeZone.Users.Protocol;

    public class XSafeZoneCheckInSession : XFragment<XSafeZoneCheckInSession>
    {
        public const string JName = "szcheckin_session";

        public static explicit operator XSafeZoneCheckInSession(XElement value)
        {
            return Cast(value);
        }

        public static implicit operator XDataForm(XSafeZoneCheckInSession value)
        {
            return value?.DataForm;
        }

        /// <summary>
        /// Child element names in order, form before tags; the annotation marks it as used without
        /// a direct reference here.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            // Elements:
            XDataForm.XName,
            XTags.XName
        };

        private static readonly XName SafeZoneIdName = XName.Get("safezone");
        private static readonly XName UserIdName = XName.Get("user");
        private static readonly XName RegionIdName = XName.Get("region");
        private static readonly XName EnteredTimestampName = XName.Get("enter");
        private static readonly XName ExitedTimestampName = XName.Get("exit");

        public static readonly XName XName = XSafeZoneCheckInNames.Namespace.GetName("session");

        /// <summary>
        /// Computed on each read by joining the safe zone, user, region and entry time with slashes
        /// under invariant culture, with the entry time rendered as an ISO UTC string. For example,
        /// sz1, u7 and r2 give sz1/u7/r2/ followed by that time. Unlike the check-in's GlobalId,
        /// there is no explicit null check.
        /// </summary>
        public string GlobalId => Culture.Invariant($"{SafeZoneId}/{UserId}/{RegionId}/{EnteredTimestamp.ToIsoUtcString()}");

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

        public XStringId RegionId
        {
            get => this.Get<XStringId>(RegionIdName);
            set => Set(RegionIdName, value);
        }

        public System.DateTimeOffset? EnteredTimestamp
        {
            get => this.Get<System.DateTimeOffset?>(EnteredTimestampName);
            set => Set(EnteredTimestampName, value);
        }

        public System.DateTimeOffset? ExitedTimestamp
        {
            get => this.Get<System.DateTimeOffset?>(ExitedTimestampName);
            set => Set(ExitedTimestampName, value);
        }

        public XDataForm DataForm
        {
            get => this.Get<XDataForm>();
            set => Set(value);
        }

        /// <summary>
        /// Views the fragment through XSafeZoneUserFormFields, not the check-in form-fields type.
        /// Assigning converts to an XDataForm and stores it like the DataForm setter.
        /// </summary>
        [JsonProperty("x.fields")]
        public XSafeZoneUserFormFields Fields
        {
            get => (XSafeZoneUserFormFields) (XFragment) this;
            set => Set((XDataForm) value);
        }

        public XTags Tags
        {
            get => this.Get<XTags>();
            set => Set(value);
        }

        /// <summary>
        /// Ignores the context and always requires the four values that make up GlobalId;
        /// ExitedTimestamp may be absent.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(SafeZoneId);
            Argument.IsNotNull(UserId);
            Argument.IsNotNull(RegionId);
            Argument.IsNotNull(EnteredTimestamp);
        }
    }
}
