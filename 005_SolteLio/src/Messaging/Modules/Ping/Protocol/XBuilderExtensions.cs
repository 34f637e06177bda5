/*
 * Builds ping payloads. Ping makes a ping element, adding one empty child element when a query
 * name is given. Request wraps that element in a get query through XQuery.Build.GetRequest, with
 * optional to and from addresses passed through unchanged.
 */
using System.Linq.Expressions;
using System.Xml.Linq;
using JetBrains.Annotations;

using SolteLio.Messaging.Stanzas;


namespace SolteLio.Messaging.Modules.Ping.Protocol
{
	public static class XBuilderExtensions
	{
		#region Ping

		public static XPing Ping(this XBuilder<XPing> builder, XName queryName)
		{
			var instance = new XPing()
			{
				Query = queryName == null ? null : new XElement(queryName)
			};

			return instance;
		}

		public static XPing Ping(this XBuilder<XPing> builder)
		{
			return new XPing();
		}

		public static XQuery Request(this XBuilder<XPing> builder, XName queryName, XId to = null, XId from = null)
		{
			return XQuery.Build.GetRequest((XElement)builder.Ping(queryName), to, from);
		}

		public static XQuery Request(this XBuilder<XPing> builder, XId to = null, XId from = null)
		{
			return XQuery.Build.GetRequest((XElement)builder.Ping(), to, from);
		}

		#endregion
	}
}
