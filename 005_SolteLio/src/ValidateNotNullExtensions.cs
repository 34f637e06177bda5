using System;

namespace SolteLio;

public static class ValidateNotNullExtensions
{
    /// <summary>
    /// Throws ArgumentNullException naming <paramref name="name"/> when <paramref name="value"/> is null.
    /// </summary>
    public static T ValidateNotNull<T>(this T value, string name) => Validate.Argument.IsNotNull(value, name);
}
