/*
 * Models the operator feature element as an ordered list of application-connectivity children,
 * which can be enumerated directly or read through ApplicationsToCheck. Add places each new child
 * right after the last existing one, so document order follows insertion order. When there are no
 * children yet, Add instead assigns a one-item collection through the property setter. Two
 * explicit casts let callers view a raw element, or a generic feature via its underlying element,
 * as this type.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Operator.Protocol;

/*
 *	<operator xmlns="urn:soltelio:x:safezone:operator">
 *		<application-connectivity>
 *			...
 *		</application-connectivity>
 *		<application-connectivity>
 *			...
 *		</application-connectivity>
 *	</operator>
 */
public class XSafeZoneOperatorFeature : XSafeZoneFeature<XSafeZoneOperatorFeature>, IEnumerable<XSafeZoneOperatorApplicationConnectivity>, IEnumerable
{
	public static explicit operator XSafeZoneOperatorFeature(System.Xml.Linq.XElement value)
	{
		return Cast(value);
	}

	public static explicit operator XSafeZoneOperatorFeature(XSafeZoneFeature value)
	{
		return Cast((System.Xml.Linq.XElement)(XFragment)value);
	}

	public IEnumerable<XSafeZoneOperatorApplicationConnectivity> ApplicationsToCheck
	{
		get
		{
			return GetAll<XSafeZoneOperatorApplicationConnectivity>();
		}
		set
		{
			Set(value);
		}
	}

	public void Add(XSafeZoneOperatorApplicationConnectivity value)
	{
		// A null value is ignored without error, so Add never inserts an empty child.
		if (value == null)
		{
			return;
		}

		XSafeZoneOperatorApplicationConnectivity xSafeZoneOperatorApplicationConnectivity = ApplicationsToCheck.LastOrDefault();
		if (xSafeZoneOperatorApplicationConnectivity != null)
		{
			xSafeZoneOperatorApplicationConnectivity.Element.AddAfterSelf((System.Xml.Linq.XElement)(XFragment)value);
		}
		else
		{
			// The setter replaces the children as a whole, which is harmless here because this
			// branch runs only when none exist.
			ApplicationsToCheck = new XSafeZoneOperatorApplicationConnectivity[1] { value };
		}
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	public IEnumerator<XSafeZoneOperatorApplicationConnectivity> GetEnumerator()
	{
		return ((IEnumerable<XSafeZoneOperatorApplicationConnectivity>)ApplicationsToCheck).GetEnumerator();
	}
}
