namespace SolteLio
{
    /// <summary>
    /// Provides additional extensions to the <see cref="ISealable"/> interface.
    /// </summary>
    public static class ISealableExtensions
    {
        /// <summary>
        /// Returns a sealed object.
        /// </summary>
        /// <param name="sealable">The sealable.</param>
        /// <returns>A sealed object.</returns>
        public static T AsSealed<T>([NotNull] this T sealable) where T : class, ISealable
        {
            Requires.NotNull(sealable, nameof(sealable));
            // Sealing is done only once, and the same instance is always returned, so the caller's
            // object itself becomes sealed.
            if (sealable.IsSealed)
            {
                return sealable;
            }
            sealable.Seal();
            return sealable;
        } // AsSealed

        /// <summary>
        /// Returns an unsealed object.
        /// </summary>
        /// <param name="sealable">The sealable.</param>
        /// <returns>An unsealed object.</returns>
        /// <remarks>If the specified object is already unsealed, it is returned as is, otherwise the object is cloned and the clone is returned.</remarks>
        public static T AsUnsealed<T>([NotNull] this T sealable) where T : class, ISealable, IDeepCloneable<T>
        {
            Requires.NotNull(sealable, nameof(sealable));
            // A sealed object is not modified; a deep clone is returned instead. The returned
            // object may therefore be the argument itself or a new copy, so callers must use the
            // return value.
            return sealable.IsSealed ? sealable.DeepClone() : sealable;
        } // AsUnsealed

        /// <summary>
        /// Throws an <see cref="InvalidOperationException"/> when the object has been sealed; setters
        /// of sealable settings call it before a change.
        /// </summary>
        /// <param name="sealable">The sealable.</param>
        public static void RequireUnsealed([NotNull] this ISealable sealable)
        {
            if (sealable.IsSealed)
            {
                throw new System.InvalidOperationException("This instance has been sealed.");
            }
        } // RequireUnsealed
    } // ISealableExtensions
} // namespace SolteLio
