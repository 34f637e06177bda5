/*
 * Stream error condition whose element text holds an endpoint string. Setting Endpoint to null
 * removes the element's child nodes, so a later read returns an empty string rather than null.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamSeeOtherHost : XStreamErrorCondition<XStreamSeeOtherHost>
	{
		public static readonly XName XName = XStreamErrorNames.SeeOtherHost;

		public string Endpoint
		{
			get
			{
				return Element.Value;
			}
			set
			{
				if (value == null)
				{
					Element.RemoveNodes();
				}
				else
				{
					Element.Value = value;
				}
			}
		}

		public static explicit operator XStreamSeeOtherHost(XElement value)
		{
			return XFragment<XStreamSeeOtherHost>.Cast(value);
		}
	}
}
