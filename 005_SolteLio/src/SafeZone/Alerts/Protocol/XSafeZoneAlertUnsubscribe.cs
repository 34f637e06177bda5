/*
 * Models the unsubscribe element in the safezone alert namespace. It is a fragment whose safezone
 * and user values are read and written under named entries, alongside an XTags child. An XElement
 * becomes one by explicit cast through Cast, and ArgumentValidate requires all three values to be
 * set.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    public class XSafeZoneAlertUnsubscribe : XFragment<XSafeZoneAlertUnsubscribe>
    {
        /// <summary>
        /// Hides the base ElementOrder with new and lists XTags as the only ordered child. The
        /// attribute marks the field as used, though no code here reads it.
        /// </summary>
        [UsedImplicitly]
        private static new readonly XName[] ElementOrder = { XTags.XName };

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";
        public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("unsubscribe");

        public static explicit operator XSafeZoneAlertUnsubscribe(XElement value)
        {
            return Cast(value);
        }

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }

            set { Set(SafeZoneIdName, value); }
        }

        public XTags Tags
        {
            get { return Get<XTags>(); }

            set { Set(value); }
        }

        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }

            set { Set(UserIdName, value); }
        }

        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(UserId), UserId);
            Argument.IsNotNull(nameof(Tags), Tags);
        }
    }
}
