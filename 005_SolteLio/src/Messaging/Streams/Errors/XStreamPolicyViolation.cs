/*
 * Condition type for the policy-violation stream error element; an XElement converts to it
 * explicitly via XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamPolicyViolation : XStreamErrorCondition<XStreamPolicyViolation>
	{
		public static readonly XName XName = XStreamErrorNames.PolicyViolation;

		public static explicit operator XStreamPolicyViolation(XElement value)
		{
			return XFragment<XStreamPolicyViolation>.Cast(value);
		}
	}
}
