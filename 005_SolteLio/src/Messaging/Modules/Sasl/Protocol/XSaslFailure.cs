/*
 * Wraps the SASL failure element: a condition child, an optional text child, a name-only
 * comparison of conditions, and copies with new text.
 */
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslFailure : XFragment<XSaslFailure>
	{
		#region [====== Cast ======]

		public static explicit operator XSaslFailure(XElement value) => Cast(value);

		#endregion
		#region [====== Condition ======]

		/// <summary>
		/// The condition is the first child in the SASL namespace that is not the text element. The
		/// setter passes the current Text along so that it is kept.
		/// </summary>
		public XElement Condition { get => Element.Elements().FirstOrDefault(x => x.Name.Namespace == XSaslNames.Namespace && x.Name != XSaslFailureText.XName); set => Set(value, Text); }

		#endregion
		#region [====== ConditionEquals ======]

		/// <summary>
		/// Equality looks only at condition names and ignores text. Two failures that both lack a
		/// condition count as equal, while a failure with a condition and one without do not.
		/// </summary>
		public bool ConditionEquals(XSaslFailure other)
		{
			if (other is null)
                return false;
			if (ReferenceEquals(this, other))
                return true;

			var thisCondition = Condition;
			var otherCondition = other.Condition;
			if (!ReferenceEquals(thisCondition, otherCondition))
			{
				if (thisCondition is null || otherCondition is null)
                    return false;
				if (thisCondition.Name != otherCondition.Name)
                    return false;
			}

			return true;
		}

		#endregion

		#region [====== Text ======]

		/// <summary>
		/// The setter passes the current Condition first, so the condition is kept and stays ahead
		/// of the text.
		/// </summary>
		public XSaslFailureText Text { get => Get<XSaslFailureText>(); set => Set(Condition, value); }

		#endregion

		#region [====== WithDescription ======]

		/// <summary>
		/// A null or empty description gives a copy with no text element.
		/// </summary>
		public XSaslFailure WithDescription(string description) => new XSaslFailure { Condition = Condition, Text = !string.IsNullOrEmpty(description) ? new XSaslFailureText { Description = description } : null };

		#endregion
		#region [====== WithText ======]

		public XSaslFailure WithText(XSaslFailureText text) => new XSaslFailure { Condition = Condition, Text = text };

		#endregion
		#region [====== XName ======]

		public static readonly XName XName = XSaslNames.Namespace.GetName("failure");

        #endregion
	}
}
