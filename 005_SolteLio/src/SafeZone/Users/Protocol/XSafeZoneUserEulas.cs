/*
 * Holds an ordered list of EULA entries under an element named eulas. The list can be enumerated
 * directly or through Eulas, which re-reads the children on each call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol {
	public class XSafeZoneUserEulas: XFragment<XSafeZoneUserEulas>, IEnumerable<XSafeZoneUserEula> {
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("eulas");

		public static explicit operator XSafeZoneUserEulas(XElement value) {
			return Cast(value);
		}

		/// <summary>
		/// A null value is ignored. When entries already exist, the new element goes directly after
		/// the last one, so earlier entries keep their order. With no entries yet, the setter
		/// stores a one-item array instead.
		/// </summary>
		public void Add(XSafeZoneUserEula value) {
			if ( value == null ) {
				return;
			}

			XSafeZoneUserEula tail = Eulas.LastOrDefault();
			if ( tail != null ) {
				tail.Element.AddAfterSelf((XElement)value);
			} else {
				Eulas = new [] { value };
			}
		}

		public IEnumerable<XSafeZoneUserEula> Eulas {
			get {
				return GetAll<XSafeZoneUserEula>();
			}
			set {
				Set(value);
			}
		}

		// IEnumerable<XSafeZoneUserEula>

		public IEnumerator<XSafeZoneUserEula> GetEnumerator() {
			return Eulas.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public XSafeZoneUserEulas() {}

	}
}
