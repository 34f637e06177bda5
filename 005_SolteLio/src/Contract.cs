using System;
using System.Diagnostics;

namespace SolteLio;

/// <summary>
/// Preconditions of the reflection helpers.
/// </summary>
[DebuggerStepThrough]
public static class Contract
{
    /// <summary>
    /// Throws ArgumentNullException naming <paramref name="parameterName"/> when <paramref name="value"/> is null.
    /// </summary>
    public static void RequiresValue<T>(T value, string parameterName)
    {
        if (value == null)
            throw new ArgumentNullException(parameterName);
    }
}
