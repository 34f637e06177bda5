using System.Diagnostics;

namespace SolteLio.Validation
{
	/// <summary>
	/// The checks on the stream elements received (checks that raise stream errors), reached through <c>Validate.Stream</c>; the checks themselves are
	/// extension methods next to the types they check.
	/// </summary>
	[DebuggerStepThrough]
	public sealed class StreamValidator
	{
	}
}
