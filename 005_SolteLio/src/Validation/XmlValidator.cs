using System.Diagnostics;

namespace SolteLio.Validation
{
	/// <summary>
	/// The checks on XML documents and elements, reached through <c>Validate.Xml</c>; the checks themselves are
	/// extension methods next to the types they check.
	/// </summary>
	[DebuggerStepThrough]
	public sealed class XmlValidator
	{
	}
}
