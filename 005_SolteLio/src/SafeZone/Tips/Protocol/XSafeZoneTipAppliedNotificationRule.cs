/*
 * Records that a notification rule was applied to a tip. It holds the rule id under "rule" and an
 * optional applied timestamp under "applied", both read and written through the fragment's typed
 * Get and Set helpers.
 */
namespace SolteLio.SafeZone.Tips.Protocol
{
	using System;
	using System.Xml.Linq;
	using SolteLio.Messaging;

	public class XSafeZoneTipAppliedNotificationRule : XFragment<XSafeZoneTipAppliedNotificationRule>
	{
		public static readonly XName XName = XSafeZoneTipNames.Namespace.GetName("applied-notification-rule");
		private static readonly XName RuleIdName = "rule";
		private static readonly XName AppliedTimestampName = "applied";

		public XStringId RuleId
		{
			get => this.Get<XStringId>(XSafeZoneTipAppliedNotificationRule.RuleIdName);
			set => this.Set<XStringId>(XSafeZoneTipAppliedNotificationRule.RuleIdName, value);
		}

		/// <summary>
		/// Nullable, so a fragment without an applied value reads back as null.
		/// </summary>
		public DateTimeOffset? AppliedTimestamp
		{
			get => this.Get<DateTimeOffset?>(XSafeZoneTipAppliedNotificationRule.AppliedTimestampName);
			set => this.Set<DateTimeOffset?>(XSafeZoneTipAppliedNotificationRule.AppliedTimestampName, value);
		}

		public XSafeZoneTipAppliedNotificationRule()
		{
		}
	}
}
