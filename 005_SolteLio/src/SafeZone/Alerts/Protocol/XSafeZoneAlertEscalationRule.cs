/*
 * Wraps one escalation rule element: an escalation time read as a nullable int, so an absent value
 * comes back as null, and the tag set the rule applies to.
 */
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Annotations;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public class XSafeZoneAlertEscalationRule : XFragment<XSafeZoneAlertEscalationRule>
	{
		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("rule");

		public static explicit operator XSafeZoneAlertEscalationRule([CanBeNull] XElement value)
		{
			return Cast(value);
		}

		private static readonly XName EscalationTimeName = "time";

		public int? EscalationTime
		{
			get => Get<int?>(EscalationTimeName);
			set => Set(EscalationTimeName, value);
		}

		public XTags Tags
		{
			get => Get<XTags>();
			set => Set(value);
		}
	}
}
