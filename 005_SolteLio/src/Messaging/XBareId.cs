namespace SolteLio.Messaging
{
	/// <summary>
	/// An id without a resource part: an <see cref="XAccountId"/> or an <see cref="XServerId"/>.
	/// </summary>
	public abstract class XBareId : XId
	{
		protected XBareId(string localPart, string domainPart)
			: base(localPart, domainPart, null)
		{
		}

		public static explicit operator XBareId(string value)
		{
			return Parse<XBareId>(value);
		}
	}
}
