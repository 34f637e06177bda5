/*
 * Describes how to build one implementation type through reflection and which service types it
 * answers for. As adds service types and Lifetime records a lifetime through the builder
 * interface. CanResolve checks that the service type matches and that some public constructor has
 * resolvable parameters. Resolve finds that constructor again, resolves its arguments through the
 * resolver and invokes it, tracing each stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections.Immutable;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.UI.Container
{
    [CancelAsync]
    public class TypeRegistration : DisposableObject, IRegistration, IRegistrationBuilder
    {
        private ImmutableList<Type> _serviceTypes;

        public TypeRegistration([NotNull] Type implementationType, string name)
        {
            RegisteredType = implementationType;
            Name = name;

            // The implementation type is always one of its own service types, so it resolves
            // directly without any As call.
            _serviceTypes = ImmutableList.Create(implementationType);
        }

        private ConstructorInfo FindConstructor(IResolver resolver, List<ResolutionFailure> resolutionFailures)
        {
            var currentFailures = new List<ResolutionFailure>();

            // Public constructors are tried from most parameters to fewest, and the first whose
            // parameters all resolve wins. For example, with (IA a, IB b) and (IA a), if IB cannot
            // be resolved, the one-argument constructor is chosen. Every failing parameter is
            // recorded, not only the first, and the failures reach the caller's list only when no
            // constructor works.
            foreach (var ci in RegisteredType.GetConstructors().OrderByDescending(x => x.GetParameters().Length))
            {
                var ret = false;

                foreach (var parameter in ci.GetParameters())
                {
                    if (!resolver.CanResolve(parameter.ParameterType, null, resolutionFailures))
                    {
                        currentFailures.Insert(0, new ResolutionFailure(RegisteredType, ci, parameter));
                        ret = true;
                    }
                }

                if (!ret)
                {
                    return ci;
                }
            }

            resolutionFailures.InsertRange(0, currentFailures);

            // Null means no public constructor qualifies, and that includes a type that has no
            // public constructors at all.
            return null;
        }

        public bool CanResolve([NotNull] Type serviceType, [NotNull] IResolver resolver, [NotNull] List<ResolutionFailure> resolutionFailures)
        {
            // A service type that was never added returns false without recording any failure.
            if (!_serviceTypes.Contains(serviceType))
            {
                return false;
            }

            return FindConstructor(resolver, resolutionFailures) != null;
        }

        public object Resolve([NotNull] IResolver resolver, [NotNull] IContainerTracer tracer)
        {
            try
            {
                tracer.Trace(ContainerEventType.ResolveStarted);

                tracer.Trace(ContainerEventType.ResolveFindingConstructor);

                var resolutionExceptions = new List<ResolutionFailure>();
                var ci = FindConstructor(resolver, resolutionExceptions);

                if (ci == null)
                {
                    throw new ResolutionFailureException(resolutionExceptions);
                }

                tracer.Trace(ContainerEventType.ResolveFoundConstructor);
                var parameters = ci.GetParameters();
                var p = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    // Arguments are resolved by type only, without names, in declaration order.
                    p[i] = resolver.Resolve(parameters[i].ParameterType);
                }

                tracer.Trace(ContainerEventType.ResolveInvokingConstructor);
                var value = ci.Invoke(p);
                tracer.Trace(ContainerEventType.ResolveInvokedConstructor);

                return value;
            }
            finally
            {
                // The finally block makes sure ResolveCompleted is traced even when no constructor
                // is found or the constructor throws.
                tracer.Trace(ContainerEventType.ResolveCompleted);
            }
        }

        public Lifetime Lifetime { get; private set; }
        public string Name { get; }
        public Type RegisteredType { get; }

        public IEnumerable<Type> ServiceTypes => _serviceTypes;

        IRegistrationBuilder IRegistrationBuilder.As(Type type)
        {
            if (!type.IsAssignableFrom(RegisteredType))
            {
                throw new InvalidOperationException($"{type.FullName} is not assignable from {RegisteredType.FullName}");
            }

            // The list is immutable, so it is reassigned. A repeated type is appended again, and
            // since CanResolve only calls Contains, the repeat changes nothing there.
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
