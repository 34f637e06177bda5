/*
 * An XML-backed check-out message, stored as the "checkout" element in the check-in namespace. Its
 * scalar values (safe zone, user, check-in time and timestamp) are read and written by name
 * through the XFragment base Get and Set. The data form and tags are child fragments found by
 * their type. Two derived ids are built from the safe zone and the user.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Protocol;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
	public class XSafeZoneCheckOut : XFragment<XSafeZoneCheckOut>
	{
		public static explicit operator XSafeZoneCheckOut(XElement value)
		{
			return Cast(value);
		}

		/// <summary>
		/// Joins the two ids as "safezone/user" and throws InvalidOperationException until both
		/// SafeZoneId and UserId are set.
		/// </summary>
		public XStringId GlobalId
		{
			get
			{
				if (SafeZoneId == null || UserId == null)
					throw new InvalidOperationException();
				return (XStringId)$"{SafeZoneId}/{UserId}";
			}
		}

		/// <summary>
		/// This is the user id alone, and it throws InvalidOperationException while UserId is
		/// unset.
		/// </summary>
		public XStringId LocalId
		{
			get
			{
				if (UserId == null)
					throw new InvalidOperationException();
				return (XStringId)UserId;
			}
		}

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}
		public DateTimeOffset? CheckInTimestamp
		{
			get => Get<DateTimeOffset?>(CheckInTimestampName);
			set => Set(CheckInTimestampName, value);
		}
		public DateTimeOffset? Timestamp
		{
			get => Get<DateTimeOffset?>(TimestampName);
			set => Set(TimestampName, value);
		}
		public XAccountId UserId
		{
			get => Get<XAccountId>(UserIdName);
			set => Set(UserIdName, value);
		}
		public XDataForm DataForm
		{
			get => Get<XDataForm>();
			set => Set(value);
		}
		public XTags Tags
		{
			get => Get<XTags>();
			set => Set(value);
		}

		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName TimestampName = "timestamp";
		private static readonly XName UserIdName = "user";
		/// <summary>
		/// The check-in time is stored under the short name "in".
		/// </summary>
		private static readonly XName CheckInTimestampName = "in";
		/// <summary>
		/// Sets the child order as data form, geolocation, then tags, and the attribute marks the
		/// field as accessed implicitly rather than by direct reference.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder =
		{
			XDataForm.XName,
			XGeoLocation.XName,
			XTags.XName
		};
		public static readonly XName XName = XSafeZoneCheckInNames.Namespace.GetName("checkout");
	}
}
