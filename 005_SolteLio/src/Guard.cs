namespace SolteLio;

/// <summary>
///     The guard combinator pattern allows for the flow chaining of functions and actions, similiar to normal methods.
///     Essentially, this extension allows functions and actions to be executed like normal methods.
/// </summary>
public static class Guard
{
    /// <summary>
    /// Starting point for a GuardExtensions chain; returns the function unchanged so the extension
    /// methods can be applied to it.
    /// </summary>
    public static Func<T> New<T>([NotNull] Func<T> function) => function;
}
