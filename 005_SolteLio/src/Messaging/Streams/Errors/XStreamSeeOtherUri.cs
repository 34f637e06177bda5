/*
 * Stream error condition that stores a Uri as its element text. Setting null removes the child
 * nodes, and reading empty text returns null. Non-empty text is parsed with new Uri, which throws
 * on text that is not an absolute URI.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamSeeOtherUri : XStreamErrorCondition<XStreamSeeOtherUri>
	{
		public static readonly XName XName = XStreamErrorNames.SeeOtherUri;

		public Uri Uri
		{
			get
			{
				string value = Element.Value;
				if (!string.IsNullOrEmpty(value))
				{
					return new Uri(value);
				}
				return null;
			}
			set
			{
				if (value == null)
				{
					Element.RemoveNodes();
				}
				else
				{
					Element.Value = value.ToString();
				}
			}
		}

		public static explicit operator XStreamSeeOtherUri(XElement value)
		{
			return XFragment<XStreamSeeOtherUri>.Cast(value);
		}
	}
}
