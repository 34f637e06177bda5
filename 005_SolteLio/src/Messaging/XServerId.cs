using System.Xml.Linq;

namespace SolteLio.Messaging
{
	/// <summary>
	/// The id of a server or service: a domain part alone.
	/// </summary>
	public class XServerId : XBareId
	{
		internal XServerId(string domainPart)
			: base(null, domainPart)
		{
		}

		public static explicit operator XServerId(string value)
		{
			return Parse<XServerId>(value);
		}

		public static explicit operator XServerId(XElement value)
		{
			return Parse<XServerId>(value?.Value);
		}

		/// <summary>
		/// Gets the account <paramref name="localPart"/> on this server.
		/// </summary>
		public XAccountId ToAccount(string localPart)
		{
			return new XAccountId(Prepare(localPart + "@" + DomainPart, localPart, Stringprep.XStringprep.Nodeprep), DomainPart);
		}

		/// <summary>
		/// Gets the account anonymous users of this server sign in as.
		/// </summary>
		public XAccountId ToAccountAnonymous()
		{
			return ToAccount("anonymous");
		}

		/// <summary>
		/// Gets the id of the resource <paramref name="resourcePart"/> of this server.
		/// </summary>
		public XId ToFull(string resourcePart)
		{
			return Create(null, DomainPart, Prepare(DomainPart + "/" + resourcePart, resourcePart, Stringprep.XStringprep.Resourceprep));
		}
	}
}
