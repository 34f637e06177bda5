namespace SolteLio.Messaging
{
	/// <summary>
	/// The id of one resource (a connected device or session) of an account.
	/// </summary>
	public class XAccountResourceId : XId
	{
		internal XAccountResourceId(string localPart, string domainPart, string resourcePart)
			: base(localPart, domainPart, resourcePart)
		{
		}

		public static explicit operator XAccountResourceId(string value)
		{
			return Parse<XAccountResourceId>(value);
		}
	}
}
