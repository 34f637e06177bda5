/*
 * Builder shortcuts create quota fragments and wrap them in get or set queries. Each Request
 * method builds its fragment through the matching builder method, casts it to an element and
 * passes it to the query builder. The Default variants differ only in leaving Id unset. Get
 * fragments carry no value.
 */
using System.Xml.Linq;
using SolteLio.Messaging.Modules.Quotas.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.Quotas.Service
{
	public static class XBuilderExtensions
	{
		public static XQuota Get([NotNull] this XBuilder<XQuota> builder, XStringId name, XAccountId id)
		{
			return new XQuota { Name = name, Id = id };
		}

		public static XQuota GetDefault([NotNull] this XBuilder<XQuota> builder, XStringId name)
		{
			return new XQuota { Name = name };
		}

		public static XQuery GetDefaultRequest([NotNull] this XBuilder<XQuota> builder, XStringId name)
		{
			return XFragment<XQuery>.Build.GetRequest((XElement)XQuota.Build.GetDefault(name));
		}

		public static XQuery GetRequest([NotNull] this XBuilder<XQuota> builder, XStringId name, XAccountId id)
		{
			return XFragment<XQuery>.Build.GetRequest((XElement)XQuota.Build.Get(name, id));
		}

		public static XQuota Set([NotNull] this XBuilder<XQuota> builder, XStringId name, XAccountId id, long? value)
		{
			// A null value leaves the element text empty, because the Value setter removes the
			// nodes.
			return new XQuota { Name = name, Id = id, Value = value };
		}

		public static XQuota SetDefault([NotNull] this XBuilder<XQuota> builder, XStringId name, long? value)
		{
			return new XQuota { Name = name, Value = value };
		}

		public static XQuery SetDefaultRequest([NotNull] this XBuilder<XQuota> builder, XStringId name, long? value)
		{
			return XFragment<XQuery>.Build.SetRequest((XElement)XQuota.Build.SetDefault(name, value));
		}

		public static XQuery SetRequest([NotNull] this XBuilder<XQuota> builder, XStringId name, XAccountId id, long? value)
		{
			return XFragment<XQuery>.Build.SetRequest((XElement)XQuota.Build.Set(name, id, value));
		}
	}
}
