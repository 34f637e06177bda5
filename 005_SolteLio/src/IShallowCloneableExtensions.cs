using System;

namespace SolteLio
{
    /// <summary>
    /// Provides additional extensions to the <see cref="IShallowCloneable{T}"/> interface.
    /// </summary>
    public static class IShallowCloneableExtensions
    {
        /// <summary>
        /// Clones the specified cloneable object and applies the specified initialization action.
        /// </summary>
        /// <param name="cloneable">The cloneable.</param>
        /// <param name="initializer">The initializer action.</param>
        /// <returns>A clone of the specified cloneable.</returns>
        public static T ShallowClone<T>([NotNull] this IShallowCloneable<T> cloneable, [NotNull] Action<T> initializer)
        {
            Requires.NotNull(cloneable, nameof(cloneable));
            Requires.NotNull(initializer, nameof(initializer));
            // The initializer runs on the clone, so the source object is left unchanged.
            var clone = cloneable.ShallowClone();
            initializer(clone);
            return clone;
        } // ShallowClone
    } // IShallowCloneableExtensions
} // namespace SolteLio
