/*
 * Keeps Teltavio alert elements in document order inside an internal feature, and lets callers
 * enumerate those alerts directly. Add places each new alert after the current last one. When
 * there is none, it sets the alert list to hold just that alert. Both enumerators read the live
 * Alerts sequence, so they see alerts added earlier.
 */
namespace SolteLio.SafeZone.Integrations.Teltavio.Protocol
{
	using System.Xml.Linq;
	using System.Collections.Generic;
	using System.Linq;
	using Core.Protocol;
	using Messaging;

	/// <summary>
	/// Internal feature holding the ordered list of Teltavio alerts; enumerating it yields those
	/// alerts.
	/// </summary>
	public class XSafeZoneTeltavioInternalFeature : XSafeZoneFeature<XSafeZoneTeltavioInternalFeature>, IEnumerable<XSafeZoneTeltavioAlert>
	{
		 public static explicit operator XSafeZoneTeltavioInternalFeature(XElement value) { return Cast(value); }
		 public static explicit operator XSafeZoneTeltavioInternalFeature(XSafeZoneFeature value) { return Cast(value); }

		public IEnumerable<XSafeZoneTeltavioAlert> Alerts
		{
			get { return GetAll<XSafeZoneTeltavioAlert>(); }
			set { Set<XSafeZoneTeltavioAlert>(value); }
		}

		/// <summary>
		/// A null value is ignored. Inserting next to the last alert avoids the Alerts setter; the
		/// setter is only used when there is no alert to insert after.
		/// </summary>
		public void Add(XSafeZoneTeltavioAlert value)
		{
			if (value == null)
				return;

			// LastOrDefault walks every alert, so each Add takes time in proportion to the number
			// already present.
			var last = this.Alerts.LastOrDefault();
			if (last != null)
				last.Element.AddAfterSelf((XElement)value);
			else
				Alerts = new[] { value };
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public IEnumerator<XSafeZoneTeltavioAlert> GetEnumerator()
		{
			return this.Alerts.GetEnumerator();
		}
	}
}
