/*
 * Convenience overloads on IResolver that fill in a null name, supply a throwaway
 * ResolutionFailure list and cast the object result to the requested type. Every method rejects a
 * null resolver, and the overloads that take a Type also reject a null type. Failure details never
 * reach the caller, who sees only a bool, a value, or an exception from the resolver or from the
 * cast.
 */
using System;
using System.Collections.Generic;
using SolteLio.Threading.Tasks;

namespace SolteLio.UI.Container
{
    [CancelAsync]
    public static class IResolverExtensions
    {
        public static bool CanResolve([NotNull] this IResolver resolver, [NotNull] Type type)
        {
            if (resolver == null)
            {
                throw new ArgumentNullException(nameof(resolver));
            }

            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // Any failures written to this list are discarded when the call returns.
            return resolver.CanResolve(type, null, new List<ResolutionFailure>());
        }

        public static bool CanResolve([NotNull] this IResolver resolver, [NotNull] Type type, string name)
        {
            if (resolver == null)
            {
                throw new ArgumentNullException(nameof(resolver));
            }

            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            return resolver.CanResolve(type, name, new List<ResolutionFailure>());
        }

        public static object Resolve([NotNull] this IResolver resolver, [NotNull] Type type)
        {
            if (resolver == null)
            {
                throw new ArgumentNullException(nameof(resolver));
            }

            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            return resolver.Resolve(type, null);
        }

        public static T Resolve<T>([NotNull] this IResolver resolver)
        {
            if (resolver == null)
            {
                throw new ArgumentNullException(nameof(resolver));
            }

            // The cast throws InvalidCastException if the resolved object is not a T. It throws
            // NullReferenceException if the result is null while T is a non-nullable value type.
            return (T) resolver.Resolve(typeof(T), null);
        }

        public static T Resolve<T>([NotNull] this IResolver resolver, string name)
        {
            if (resolver == null)
            {
                throw new ArgumentNullException(nameof(resolver));
            }

            return (T) resolver.Resolve(typeof(T), name);
        }

        /// <summary>
        /// This overload looks up the unnamed registration only: the resolver's TryResolve is
        /// called with a null name.
        /// </summary>
        public static bool TryResolve<T>([NotNull] this IResolver resolver, out T value)
        {
            if (resolver == null)
            {
                throw new ArgumentNullException(nameof(resolver));
            }

            if (resolver.TryResolve(typeof(T), null, out var resolved, new List<ResolutionFailure>()))
            {
                // The cast still runs here, so a resolved object of the wrong type throws instead
                // of returning false.
                value = (T) resolved;
                return true;
            }

            // On failure the out value is default(T), for example null for a class or 0 for an
            // int.
            value = default(T);
            return false;
        }
    }
}
