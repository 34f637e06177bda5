/*
 * Adds two shortcuts for any IContainer: wrapping it in a PrismContainerExtension for Prism, and
 * creating a non-transient child through CreateChild(false).
 */
namespace SolteLio.UI.Container
{
    using System;
    using Annotations;
    using Prism.Ioc;

    [SolteLio.Threading.Tasks.CancelAsync]
    public static class IContainerExtensions
    {
        [CLSCompliant(false)]
        public static IContainerExtension AsContainerExtension([NotNull] this IContainer container)
        {
            var result = new PrismContainerExtension(container);

            return result;
        }

        [CLSCompliant(false)]
        public static IContainer CreateChild([NotNull] this IContainer container)
        {
            var result = container.CreateChild(false);

            return result;
        }
    }
}
