using System.Diagnostics;

namespace SolteLio.Validation
{
	/// <summary>
	/// The checks on files and paths, reached through <c>Validate.File</c>; the checks themselves are
	/// extension methods next to the types they check.
	/// </summary>
	[DebuggerStepThrough]
	public sealed class FileValidator
	{
	}
}
