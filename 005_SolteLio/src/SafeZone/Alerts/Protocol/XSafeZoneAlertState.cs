/*
 * Represents an alert state element in the alert namespace, pairing the alert id, raiser and
 * safezone with a state string, all held under unqualified names through the base fragment's Get
 * and Set.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;


namespace SolteLio.SafeZone.Alerts.Protocol
{
	// ReSharper disable InconsistentNaming
	public class XSafeZoneAlertState : XFragment<XSafeZoneAlertState>
	{
		#region Construction

		private static readonly XName IdName = "id";
		private static readonly XName RaiserIdName = "raiser";
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName StateName = "state";
		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("state");


		public static explicit operator XSafeZoneAlertState(XElement value)
		{
			return Cast(value);
		}

		#endregion


		#region Elements

		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		public XAccountId RaiserId
		{
			get => Get<XAccountId>(RaiserIdName);
			set => Set(RaiserIdName, value);
		}

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// A plain string with no check against XSafeZoneAlertStates; a value not listed there
		/// sorts below every known state in XSafeZoneAlertStates.Compare.
		/// </summary>
		public string State
		{
			get => Get<string>(StateName);
			set => Set(StateName, value);
		}

		#endregion
	}
}
