using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// Base for stanza error conditions, where each subtype names itself as T so Cast and new()
	/// produce the subtype.
	/// </summary>
	public abstract class XStanzaErrorCondition<T> : XFragment<T>
		where T : XStanzaErrorCondition<T>, new()
	{
		/// <summary>
		/// Wraps this condition in an error of the given type (auth, cancel, continue, modify or wait).
		/// </summary>
		public XStanzaError ToError(string type)
		{
			return new XStanzaError
			{
				Type = type,
				DefinedCondition = Element
			};
		}

		/// <summary>
		/// Overload that attaches an application-specific condition alongside the defined one.
		/// </summary>
		public XStanzaError ToError(string type, XElement applicationCondition)
		{
			return new XStanzaError
			{
				Type = type,
				DefinedCondition = Element,
				ApplicationCondition = applicationCondition
			};
		}
	}
}
