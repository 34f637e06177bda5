namespace SolteLio.Messaging
{
	/// <summary>
	/// The id of an account: a local part on a server, without a resource.
	/// </summary>
	public class XAccountId : XBareId
	{
		internal XAccountId(string localPart, string domainPart)
			: base(localPart, domainPart)
		{
		}

		/// <summary>
		/// Gets the server the account lives on.
		/// </summary>
		public XServerId Server => ToBareServer();

		public static explicit operator XAccountId(string value)
		{
			return Parse<XAccountId>(value);
		}

		public static explicit operator XAccountId(System.Xml.Linq.XElement value)
		{
			return Parse<XAccountId>(value?.Value);
		}

		/// <summary>
		/// Gets the id of the resource <paramref name="resourcePart"/> of this account.
		/// </summary>
		public XAccountResourceId ToFull(string resourcePart)
		{
			return new XAccountResourceId(LocalPart, DomainPart, Prepare(this + "/" + resourcePart, resourcePart, Stringprep.XStringprep.Resourceprep));
		}
	}
}
