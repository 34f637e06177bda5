/*
 * Adds the data form and stanza validators to the shared XValidate fields.
 */
using SolteLio.Messaging.Validation;

namespace SolteLio.Messaging
{
	public static partial class XValidate
	{
		public static readonly XDataFormValidator DataForm = new XDataFormValidator();
		public static readonly XStanzaValidator Stanza = new XStanzaValidator();
	}
}
