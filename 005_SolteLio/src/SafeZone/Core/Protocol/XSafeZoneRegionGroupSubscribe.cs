/*
 * Request fragment asking to subscribe to region groups. It names a safezone, an optional user and
 * the group ids, which are stored as repeated namespaced "group" child elements and read back
 * together by GroupIds.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Domain;

namespace SolteLio.SafeZone.Core.Protocol
{
	public class XSafeZoneRegionGroupSubscribe : XFragment<XSafeZoneRegionGroupSubscribe>
	{
		private static readonly XName GroupIdsName = XSafeZoneNames.Namespace.GetName("group");
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName UserIdName = "user";

		public static readonly XName XName = XSafeZoneNames.Namespace.GetName("region-group-subscribe");

		public static explicit operator XSafeZoneRegionGroupSubscribe(XElement value)
		{
			return Cast(value);
		}

		public IEnumerable<XStringId> GroupIds
		{
			get
			{
				return GetAll<XStringId>(GroupIdsName);
			}
			set
			{
				Element.AddElements(GroupIdsName, value);
			}
		}

		public XServerId SafeZoneId
		{
			get
			{
				return this.Get<XServerId>(SafeZoneIdName);
			}
			set
			{
				this.Set(SafeZoneIdName, value);
			}
		}

		public XAccountId UserId
		{
			get
			{
				return this.Get<XAccountId>(UserIdName);
			}
			set
			{
				this.Set(UserIdName, value);
			}
		}

		/// <summary>
		/// The user is optional. A safezone is required, and GroupIds must yield at least one id or
		/// validation fails.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			if (UserId != null)
				Argument.IsNotNull(nameof(UserId), UserId);
			Argument.IsNotEmpty(nameof(GroupIds), GroupIds);
		}
	}
}
