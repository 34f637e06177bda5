/*
 * Models the membership element in the alerts namespace, which ties one alert id to a raiser and a
 * safe zone. Each property reads or writes its value under its own name through the fragment's Get
 * and Set.
 */
using System.Xml.Linq;

using SolteLio.Messaging;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    public class XSafeZoneAlertMembership : XFragment<XSafeZoneAlertMembership>
    {
        public const string JName = "szalert_membership";

        private static readonly XName SafeZoneIdName = @"safezone";
        private static readonly XName RaiserIdName = @"raiser";
        private static readonly XName AlertIdName = @"alert";

        public static readonly XName XName =
            XSafeZoneAlertNames.Namespace.GetName("membership");

        public static explicit operator XSafeZoneAlertMembership(XElement value)
            => Cast(value);

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        public XAccountId RaiserId
        {
            get => Get<XAccountId>(RaiserIdName);
            set => Set(RaiserIdName, value);
        }

        public XStringId AlertId
        {
            get => Get<XStringId>(AlertIdName);
            set => Set(AlertIdName, value);
        }

        /// <summary>
        /// None of the three identifiers may be null.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(RaiserId), RaiserId);
            Argument.IsNotNull(nameof(AlertId), AlertId);
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
        }
    }
}
