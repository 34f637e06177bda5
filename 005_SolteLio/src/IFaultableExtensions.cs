namespace SolteLio
{
    /// <summary>
    /// Provides additional extensions to the faultable interface.
    /// </summary>
    public static class IFaultableExtensions
    {
        /// <summary>
        /// Ignores faults on the <see cref="IFaultable"/> instance. If the <see cref="IFaultable"/> is faulted, the exceptions will be swallowed.
        /// If the <see cref="IFaultable"/> is not faulted, no action is taken.
        /// </summary>
        /// <param name="faultable">The <see cref="IFaultable"/> instance.</param>
        public static void IgnoreFaulted([NotNull] this IFaultable faultable)
        {
            Requires.NotNull(faultable, nameof(faultable));
            // A fault callback that does nothing is registered, so the fault counts as observed
            // and is dropped.
            faultable.OnFaulted(Actions.Empty);
        } // IgnoreFaulted
    } // class IFaultableExtensions
} // namespace SolteLio
