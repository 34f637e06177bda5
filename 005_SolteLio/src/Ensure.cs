using System;
using System.Diagnostics;

namespace SolteLio;

/// <summary>
/// Checks on arguments that hold whatever the aspects weave.
/// </summary>
[DebuggerStepThrough]
public static class Ensure
{
    public static void NotNull<T>(T value, string parameterName) => Validate.Argument.IsNotNull(value, parameterName);
}
