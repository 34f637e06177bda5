/*
 * Wraps the alert escalation feature, a safe-zone feature whose child elements are escalation
 * rules. It can be cast from a raw element or, through that feature's element, from a general
 * feature. Add keeps rules in document order and enumeration yields the current rules, so
 * collection-initializer syntax builds a rule list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Annotations;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public class XSafeZoneAlertEscalationFeature : XSafeZoneFeature<XSafeZoneAlertEscalationFeature>, IEnumerable<XSafeZoneAlertEscalationRule>
	{
		public static explicit operator XSafeZoneAlertEscalationFeature([CanBeNull] XElement value)
		{
			return Cast(value);
		}

		public static explicit operator XSafeZoneAlertEscalationFeature([CanBeNull] XSafeZoneFeature value)
		{
			// Converts the general feature to its element first, then casts that element to this
			// type.
			return Cast((XElement) value);
		}

		public IEnumerable<XSafeZoneAlertEscalationRule> Rules
		{
			get => GetAll<XSafeZoneAlertEscalationRule>();
			set => Set(value);
		}

		public void Add(XSafeZoneAlertEscalationRule value)
		{
			if (value == null)
			{
				return;
			}

			// A null rule is ignored. Otherwise the rule is placed after the last existing rule,
			// or set as the only rule when there is none.
			var last = Rules.LastOrDefault();
			if (last != null)
			{
				last.Element.AddAfterSelf((XElement) value);
				return;
			}

			Rules = [value];
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<XSafeZoneAlertEscalationRule> GetEnumerator()
		{
			return Rules.GetEnumerator();
		}
	}
}
