using System.Diagnostics;

namespace SolteLio.Validation
{
	/// <summary>
	/// The checks on the running environment, reached through <c>Validate.Environment</c>; the checks themselves are
	/// extension methods next to the types they check.
	/// </summary>
	[DebuggerStepThrough]
	public sealed class EnvironmentValidator
	{
	}
}
