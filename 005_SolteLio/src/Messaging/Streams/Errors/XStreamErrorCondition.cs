using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	/// <summary>
	/// Base for stream error conditions, where each subtype names itself as T so Cast and new()
	/// produce the subtype.
	/// </summary>
	public abstract class XStreamErrorCondition<T> : XFragment<T>
		where T : XStreamErrorCondition<T>, new()
	{
		/// <summary>
		/// Wraps this condition in a stream error.
		/// </summary>
		public XStreamError ToError()
		{
			return new XStreamError
			{
				DefinedCondition = Element
			};
		}

		/// <summary>
		/// Overload that attaches an application-specific condition alongside the defined one.
		/// </summary>
		public XStreamError ToError(XElement applicationCondition)
		{
			return new XStreamError
			{
				DefinedCondition = Element,
				ApplicationCondition = applicationCondition
			};
		}
	}
}
