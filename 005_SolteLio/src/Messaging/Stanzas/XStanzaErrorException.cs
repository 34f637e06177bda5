using System;

namespace SolteLio.Messaging.Stanzas
{
	/// <summary>
	/// Carries the stanza error, sealed, so later edits to the caller's error do not change what the
	/// exception reports.
	/// </summary>
	public class XStanzaErrorException : Exception
	{
		public XStanzaErrorException(XStanzaError error)
		{
			StanzaError = error.AsSealed();
		}

		/// <summary>
		/// IsRemote tells whether the error was received from the peer or raised locally; the other
		/// constructors leave it false.
		/// </summary>
		public XStanzaErrorException(XStanzaError error, bool isRemote)
		{
			StanzaError = error.AsSealed();
			IsRemote = isRemote;
		}

		public XStanzaErrorException(XStanzaError error, string message)
			: base(message)
		{
			StanzaError = error.AsSealed();
		}

		public XStanzaErrorException(XStanzaError error, Exception innerException)
			: this(error, null, innerException)
		{
		}

		public XStanzaErrorException(XStanzaError error, string message, Exception innerException)
			: base(message, innerException)
		{
			StanzaError = error.AsSealed();
		}

		public bool IsRemote { get; }

		/// <summary>
		/// The serialized error is appended on a new line, so logs show both the message and the
		/// XML.
		/// </summary>
		public override string Message => base.Message + Environment.NewLine + StanzaError;

		/// <summary>
		/// The original stanza error.
		/// </summary>
		public XStanzaError StanzaError { get; }
	}
}
