/*
 * Declares how services enter a container: by factory delegate, by existing instance or by
 * implementation type. Each call returns a builder that adds the service types the registration
 * answers to and sets its lifetime. A registration then reports its lifetime, name and types,
 * checks whether it can serve a requested type, and produces the object.
 */
using System;
using System.Collections.Generic;

namespace SolteLio.UI.Container
{
    public enum Lifetime
    {
        SingletonResolvedContainer,
        SingletonRegisteredContainer,
        ResolvedContainer,
        RegisteredContainer,
        External,

        // Names the view models' DefaultLifetime attributes use, as in UIContainerLifetime.
        Singleton = SingletonRegisteredContainer,
        /// <summary>
        /// Aliases share their underlying values, so Transient and ResolvedContainer compare equal.
        /// </summary>
        Transient = ResolvedContainer
    }

    public interface IRegistrar
    {
        IRegistrationBuilder RegisterDelegate(
            [NotNull] Type returnType,
            [NotNull] Func<IResolver, object> factoryFunction,
            string name = null);

        IRegistrationBuilder RegisterInstance([NotNull] object instance, string name = null);

        IRegistrationBuilder RegisterType([NotNull] Type implementationType, string name = null);
    }

    public interface IRegistration : IDisposable
    {
        Lifetime Lifetime { get; }

        string Name { get; }

        Type RegisteredType { get; }

        IEnumerable<Type> ServiceTypes { get; }

        /// <summary>
        /// The caller supplies the list that gathers the reasons a type cannot be served.
        /// </summary>
        bool CanResolve([NotNull] Type serviceType, [NotNull] IResolver resolver, [NotNull] List<ResolutionFailure> resolutionFailures);

        object Resolve([NotNull] IResolver resolver, [NotNull] IContainerTracer tracer);
    }

    public interface IRegistrationBuilder
    {
        IRegistrationBuilder As(Type type);

        IRegistrationBuilder Lifetime(Lifetime lifetime);
    }
}
