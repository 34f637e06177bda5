/*
 * Gives a safe-zone feature typed access to one overlay child element. It can be built from a raw
 * element or from a general feature.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.SafeZone.Core.Protocol;

namespace SolteLio.SafeZone.Buses.Protocol;

public class XSafeZoneBusFeature : XSafeZoneFeature<XSafeZoneBusFeature>
{
	public static explicit operator XSafeZoneBusFeature(XElement value)
	{
		return Cast(value);
	}

	/// <summary>
	/// Goes through the underlying XML element, so the same content is read again as a bus feature.
	/// </summary>
	public static explicit operator XSafeZoneBusFeature(XSafeZoneFeature value)
	{
		return Cast((XElement)(XFragment)value);
	}

	public XSafeZoneOverlay Overlay
	{
		get { return Get<XSafeZoneOverlay>(); }
		set { Set(value); }
	}

	[UsedImplicitly]
	private static readonly XName[] ElementOrder = new[]
	{
		XSafeZoneOverlay.XName,
	};
}
