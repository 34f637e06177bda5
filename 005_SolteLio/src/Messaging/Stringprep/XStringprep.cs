namespace SolteLio.Messaging.Stringprep
{
	/// <summary>
	///  A collection of the XMPP stringprep profiles.
	/// </summary>
	public static class XStringprep
	{
		/// <summary>
		/// An implementation of the Nameprep profile.
		/// </summary>
		public static readonly IXStringprepProfile Nameprep = new XNameprepProfile();

		/// <summary>
		/// An implementation of the Nodeprep profile.
		/// </summary>
		public static readonly IXStringprepProfile Nodeprep = new XNodeprepProfile();

		/// <summary>
		/// An implementation of the Resourceprep profile.
		/// </summary>
		public static readonly IXStringprepProfile Resourceprep = new XResourceprepProfile();

		/// <summary>
		/// An implementation of the SASLprep profile.
		/// </summary>
		public static readonly IXStringprepProfile Saslprep = new XSaslStringprepProfile();
	}
}
