/*
 * Wraps an application-connectivity XML element and exposes its application and template child
 * elements as typed properties. Each property reads and writes its child through the base
 * fragment's Get and Set, keyed by the child name fields declared below.
 */
using System;
using System.Xml.Linq;
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Operator.Protocol;

// <application-connectivity xmlns="urn:soltelio:x:safezone:operator">
//   <application>00000000-0000-0000-0000-000000000000</application>
//   <template>Microsoft.ExchangeOnline.AdminApi</template>
// </application-connectivity>
public class XSafeZoneOperatorApplicationConnectivity : XFragment<XSafeZoneOperatorApplicationConnectivity>
{
	private static readonly XName ApplicationIdName = "application";

	private static readonly XName TemplateIdName = "template";

	/// <summary>
	/// Qualified root name in the shared operator namespace, matching the xmlns in the example
	/// above.
	/// </summary>
	public static readonly XName XName = XSafeZoneOperatorNames.Namespace.GetName("application-connectivity");

	public static explicit operator XSafeZoneOperatorApplicationConnectivity(XElement value)
	{
		return Cast(value);
	}

	public XServerId ApplicationId
	{
		get
		{
			return Get<XServerId>(ApplicationIdName);
		}
		set
		{
			Set(ApplicationIdName, value);
		}
	}

	/// <summary>
	/// Read from and written to the template child, which holds a dotted name in the example above.
	/// </summary>
	public XStringId TemplateId
	{
		get
		{
			return Get<XStringId>(TemplateIdName);
		}
		set
		{
			Set(TemplateIdName, value);
		}
	}
}
