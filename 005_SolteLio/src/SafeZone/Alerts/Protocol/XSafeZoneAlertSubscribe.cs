/*
 * Represents an alert subscription request: a safezone id and a user id under unqualified names,
 * plus a nested tags element, all read and written through the base fragment's helpers.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;


namespace SolteLio.SafeZone.Alerts.Protocol
{
	// ReSharper disable once InconsistentNaming
	public class XSafeZoneAlertSubscribe : XFragment<XSafeZoneAlertSubscribe>
	{
		#region Construction

		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("subscribe");
		/// <summary>
		/// Gives the child element order, here just the tags element; the attribute marks it as
		/// read without a direct reference.
		/// </summary>
		[UsedImplicitly]
		// ReSharper disable once InconsistentNaming
		private static readonly XName[] ElementOrder = { XTags.XName };
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName UserIdName = "user";


		public static explicit operator XSafeZoneAlertSubscribe(XElement value)
		{
			return Cast(value);
		}

		#endregion


		#region Elements

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// Found by the XTags element's own name rather than a field name, unlike the id values.
		/// </summary>
		public XTags Tags
		{
			get => Get<XTags>();
			set => Set(value);
		}

		public XAccountId UserId
		{
			get => Get<XAccountId>(UserIdName);
			set => Set(UserIdName, value);
		}

		#endregion


		#region Validation

		/// <summary>
		/// Safezone, user and tags are all required and are checked in that order; context is
		/// unused.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(UserId), UserId);
			Argument.IsNotNull(nameof(Tags), Tags);
		}

		#endregion
	}
}
