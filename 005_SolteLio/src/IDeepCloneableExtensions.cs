namespace SolteLio;

/// <summary>
///     Provides additional convenience methods around the <see cref="IDeepCloneable{T}" /> interface.
/// </summary>
public static class IDeepCloneableExtensions
{
    /// <summary>
    ///     Makes a deep clone of the <paramref name="cloneable" /> instance, initializing the cloned copy with the
    ///     <paramref name="initializer" />
    ///     before returning the initialized instance.
    /// </summary>
    /// <typeparam name="T">The type being cloned and initialized.</typeparam>
    /// <param name="cloneable">The instance to be deep cloned.  Cannot be <see langword="null" />.</param>
    /// <param name="initializer">
    ///     The additional delegate to be invoked to initialize the cloned instance.  Cannot be
    ///     <see langword="null" />.
    /// </param>
    /// <returns>The clone of the <paramref name="cloneable" /> instance after it has been initialized.</returns>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="cloneable" /> is <see langword="null" />.</exception>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="initializer" /> is <see langword="null" />.</exception>
    public static T DeepClone<T>([NotNull] this IDeepCloneable<T> cloneable, [NotNull] Action<T> initializer)
    {
        // Initialization runs on the copy only; the source instance is never passed to
        // initializer.
        var clone = cloneable.DeepClone();
        // If initializer throws, the clone is not returned and nothing disposes it here.
        initializer(clone);
        return clone;
    }
}
