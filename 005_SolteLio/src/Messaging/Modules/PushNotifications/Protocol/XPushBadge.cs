using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Badge options.
	/// </summary>
	public class XPushBadge : XFragment<XPushBadge>
	{
		/// <summary>
		/// Search for an instance of XPushBadge on the element.
		/// </summary>
		/// <param name="value">The Element.</param>
		/// <returns>The XPushBadge of the element.</returns>
		public static explicit operator XPushBadge(XElement value) => Cast(value);

		/// <summary>
		/// The operation to perform on the badge.
		/// 
		/// set - Set the badge value to the specified value.
		/// add - Add the specified value to the current value.
		/// subtract - Subtract the specified value from the current value.
		/// clear - Clear the badge value.
		/// decrement - Decrement the badge value.
		/// increment - Increment the badge value by one.
		/// </summary>
		private static readonly XName OperationName = "op";

		/// <summary>
		/// An absent op attribute reads as "set", so only the value needs to be stored for the
		/// default operation.
		/// </summary>
		public string Operation
		{
			get => Get<string>(OperationName) ?? "set";
			set => Set(OperationName, value);
		}

		/// <summary>
		/// The new value for the badge.
		/// </summary>
		public int? Value
		{
			// An element with no content reads as null; a non-numeric text cannot become an int.
			get => string.IsNullOrEmpty(Element?.Value) ? null : (int?) Element;
			set
			{
				// Null clears the content but keeps the badge element itself.
				if (value == null)
					Element.RemoveNodes();
				else
					Element.SetValue(value);
			}
		}

		public static readonly XName XName = XPushNames.Namespace.GetName("badge");
	}
}
