using SolteLio.Messaging.Validation;

namespace SolteLio.Messaging
{
	/// <summary>
	/// Shared protocol validators exposed as static fields: each check answers a peer's bad input with
	/// the stanza, stream, SASL or data form error the protocol defines.
	/// </summary>
	public static class XValidate
	{
		public static readonly XDataFormValidator DataForm = new XDataFormValidator();
		public static readonly XSaslValidator Sasl = new XSaslValidator();
		public static readonly XStanzaValidator Stanza = new XStanzaValidator();
		public static readonly XStreamValidator Stream = new XStreamValidator();
	}
}
