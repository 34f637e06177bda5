/*
 * Represents an alerts element in the alert namespace that holds a list of alerts along with a
 * safezone id, start and end timestamps and a test flag under unqualified names. It also holds
 * nested result set, tags and raiser elements, each located by its own element name rather than a
 * field name. Every value goes through the base fragment's Get, GetAll and Set helpers.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;


namespace SolteLio.SafeZone.Alerts.Protocol
{
	public class XSafeZoneAlerts : XFragment<XSafeZoneAlerts>
	{
		#region Construction

		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("alerts");
		[UsedImplicitly]
		// ReSharper disable once InconsistentNaming
		private static readonly XName[] ElementOrder = { XSafeZoneAlert.XName, XRsmSet.XName, XTags.XName, XSafeZoneAlertRaiser.XName };
		private static readonly XName EndTimestampName = "end";
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName StartTimestampName = "start";
		private static readonly XName TestName = "test";


		public static explicit operator XSafeZoneAlerts(XElement value)
		{
			return Cast(value);
		}

		public XSafeZoneAlerts() { }

		#endregion


		#region Elements

		/// <summary>
		/// Reads every alert child element; the setter hands the whole sequence to the base Set.
		/// </summary>
		public IEnumerable<XSafeZoneAlert> Alerts
		{
			get => GetAll<XSafeZoneAlert>();
			set => Set(value);
		}

		#region EndTimestamp

		/// <summary>
		/// Nullable, so a missing end element reads as null.
		/// </summary>
		public DateTimeOffset? EndTimestamp
		{
			#region Property.Get/Set
			get => Get<DateTimeOffset?>(EndTimestampName);
			set => Set(EndTimestampName, value);
			#endregion
		}

		#endregion


		#region RsmSet

		public XRsmSet RsmSet
		{
			get => Get<XRsmSet>();
			set => Set(value);
		}

		#endregion


		#region SafeZoneId

		public XServerId SafeZoneId
		{
			#region Property.Get/Set
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
			#endregion
		}

		#endregion


		#region StartTimestamp

		public DateTimeOffset? StartTimestamp
		{
			#region Property.Get/Set
			get => Get<DateTimeOffset?>(StartTimestampName);
			set => Set(StartTimestampName, value);
			#endregion
		}

		#endregion


		#region Tags

		public XTags Tags
		{
			get => Get<XTags>();
			set => Set(value);
		}

		#endregion


		#region Test

		/// <summary>
		/// Nullable so that a missing test element reads as null rather than false.
		/// </summary>
		public bool? Test
		{
			#region Property.Get/Set
			get => Get<bool?>(TestName);
			set => Set(TestName, value);
			#endregion
		}

		#endregion


		#region Raiser

		/// <summary>
		/// Nested raiser element, located by its own element name like RsmSet and Tags.
		/// </summary>
		public XSafeZoneAlertRaiser Raiser
		{
			get => Get<XSafeZoneAlertRaiser>();
			set => Set(value);
		}

		#endregion

		#endregion
	}
}
