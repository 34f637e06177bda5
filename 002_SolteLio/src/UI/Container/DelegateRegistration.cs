/*
 * Registers a factory delegate that receives the resolver and produces the instance. The
 * registration starts out serving only the delegate's declared return type, and As adds other
 * types that the return type is assignable to. CanResolve checks only that list, ignoring the
 * resolver and adding no failures. Resolve reports started, invoking and invoked events around the
 * call and reports completion in a finally block, so a delegate that throws still closes the trace
 * but skips the invoked event.
 */
namespace SolteLio.UI.Container
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using Annotations;

    [SolteLio.Threading.Tasks.CancelAsync]
    public class DelegateRegistration : DisposableObject, IRegistration, IRegistrationBuilder
    {
        private readonly Func<IResolver, object?> _factoryFunction;
        /// <summary>
        /// As replaces this list with a new one instead of changing it, so a ServiceTypes sequence
        /// taken earlier keeps its old contents.
        /// </summary>
        private ImmutableList<Type> _serviceTypes;

        public DelegateRegistration([NotNull] Type returnType, [NotNull] Func<IResolver, object?> factoryFunction,
            string? name)
        {
            RegisteredType = returnType;
            _factoryFunction = factoryFunction;
            Name = name;

            _serviceTypes = ImmutableList.Create(returnType);
        }

        public bool CanResolve([NotNull] Type serviceType, [NotNull] IResolver resolver,
            [NotNull] List<ResolutionFailure> resolutionFailures)
        {
            if (!_serviceTypes.Contains(serviceType))
                return false;
            return true;
        }

        public object? Resolve([NotNull] IResolver resolver, [NotNull] IContainerTracer tracer)
        {
            try
            {
                tracer.Trace(ContainerEventType.ResolveStarted);

                tracer.Trace(ContainerEventType.ResolveInvokingDelegate);
                var result = _factoryFunction(resolver);
                tracer.Trace(ContainerEventType.ResolveInvokedDelegate);

                return result;
            }
            finally
            {
                tracer.Trace(ContainerEventType.ResolveCompleted);
            }
        }

        public Lifetime Lifetime { get; private set; }
        public string? Name { get; }
        public Type RegisteredType { get; }
        public IEnumerable<Type> ServiceTypes => _serviceTypes;

        IRegistrationBuilder IRegistrationBuilder.As(Type type)
        {
            // Example: a registration returning MemoryStream accepts IDisposable but throws for
            // string.
            if (!type.IsAssignableFrom(RegisteredType))
                throw new InvalidOperationException($"{type.FullName} is not assignable from {RegisteredType.FullName}");

            _serviceTypes = _serviceTypes.Add(type);
            return this;
        }

        IRegistrationBuilder IRegistrationBuilder.Lifetime(Lifetime lifetime)
        {
            Lifetime = lifetime;
            return this;
        }
    }
}
