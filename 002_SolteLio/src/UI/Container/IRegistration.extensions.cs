/*
 * Adds a shorter CanResolve overload to IRegistration that validates its three arguments and then
 * asks the registration with a fresh failure list. Callers get only the yes-or-no answer.
 */
using System;
using System.Collections.Generic;
using SolteLio.Threading.Tasks;

namespace SolteLio.UI.Container
{
    [CancelAsync]
    public static class IRegistrationExtensions
    {
        public static bool CanResolve([NotNull] this IRegistration registration, [NotNull] Type serviceType,
            [NotNull] IResolver resolver)
        {
            if (registration == null)
            {
                throw new ArgumentNullException(nameof(registration));
            }

            if (serviceType == null)
            {
                throw new ArgumentNullException(nameof(serviceType));
            }

            if (resolver == null)
            {
                throw new ArgumentNullException(nameof(resolver));
            }

            // The list is local to this call, so any failures recorded into it are lost when the
            // method returns.
            return registration.CanResolve(serviceType, resolver, new List<ResolutionFailure>());
        }
    }
}
