/*
 * Models the alert history element in the alerts namespace. It holds a set of alerts paged by a
 * result set management block, and it is tied to a safe zone, a raiser and an id. The typed
 * properties read and write the fragment through Get and Set. The ids are keyed by their own
 * names, while the alerts and the result set are keyed by element type.
 */
using System.Collections.Generic;
using System.Xml.Linq;

using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    public class XSafeZoneAlertHistory : XFragment<XSafeZoneAlertHistory>
    {
        /// <summary>
        /// Sets the child element order: the alerts come before the result set.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = new[]
        {
            XSafeZoneAlert.XName,
            XRsmSet.XName,
        };

        private static readonly XName IdName = @"id";
        private static readonly XName RaiserIdName = @"raiser";
        private static readonly XName SafeZoneIdName = @"safezone";

        public static readonly XName XName =
            XSafeZoneAlertNames.Namespace.GetName("history");

        public static explicit operator XSafeZoneAlertHistory(XElement value)
            => Cast(value);

        public IEnumerable<XSafeZoneAlert> Alerts
        {
            get => GetAll<XSafeZoneAlert>();
            set => Set(value);
        }

        public XStringId Id
        {
            get => Get<XStringId>(IdName);
            set => Set(IdName, value);
        }

        public XAccountId RaiserId
        {
            get => Get<XAccountId>(RaiserIdName);
            set => Set(RaiserIdName, value);
        }

        public XRsmSet RsmSet
        {
            get => Get<XRsmSet>();
            set => Set(value);
        }

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// Validation requires the safe zone, raiser and id to be non-null. The alerts and the
        /// result set may be absent.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(RaiserId), RaiserId);
            Argument.IsNotNull(nameof(Id), Id);
        }
    }
}
