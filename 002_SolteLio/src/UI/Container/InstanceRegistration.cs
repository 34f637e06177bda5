/*
 * A container registration that wraps one already-built object and returns that same object on
 * every resolve. It also acts as its own builder: As widens the set of service types it answers
 * to, and Lifetime decides whether disposing the registration also disposes the object. The
 * service types start with the object's runtime type and only ever grow. They are held in an
 * immutable list that is replaced on each addition.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using SolteLio.Threading.Tasks;

namespace SolteLio.UI.Container
{
    [CancelAsync]
    public class InstanceRegistration : DisposableObject, IRegistration, IRegistrationBuilder
    {
        private readonly object _instance;
        private ImmutableList<Type> _serviceTypes;

        public InstanceRegistration([NotNull] object instance, string name)
        {
            if (instance == null)
            {
                throw new ArgumentNullException(nameof(instance));
            }

            _instance = instance;
            RegisteredType = instance.GetType();
            Name = name;
            // Seeding the list with the runtime type lets a resolver ask for the concrete class
            // without any As call.
            _serviceTypes = ImmutableList.Create(RegisteredType);
        }

        protected override void OnDisposing()
        {
            // Any lifetime other than External makes the registration own the instance. The empty
            // using block disposes whatever Disposable.As returns as soon as it is obtained.
            if (Lifetime != Lifetime.External)
            {
                using (Disposable.As(_instance))
                {
                }
            }

            base.OnDisposing();
        }

        public bool CanResolve([NotNull] Type serviceType, [NotNull] IResolver resolver,
            [NotNull] List<ResolutionFailure> resolutionFailures)
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException(nameof(serviceType));
            }

            if (resolver == null)
            {
                throw new ArgumentNullException(nameof(resolver));
            }

            if (resolutionFailures == null)
            {
                throw new ArgumentNullException(nameof(resolutionFailures));
            }

            // Matching is exact. With service types Foo and IFoo, asking for a base class of Foo
            // returns false unless that class was added through As. No failure is ever recorded
            // here.
            if (!_serviceTypes.Contains(serviceType))
            {
                return false;
            }

            return true;
        }

        public object Resolve([NotNull] IResolver resolver, [NotNull] IContainerTracer tracer)
        {
            if (resolver == null)
            {
                throw new ArgumentNullException(nameof(resolver));
            }

            if (tracer == null)
            {
                throw new ArgumentNullException(nameof(tracer));
            }

            // The finally clause makes each call trace ResolveCompleted after ResolveStarted.
            try
            {
                tracer.Trace(ContainerEventType.ResolveStarted);
                return _instance;
            }
            finally
            {
                tracer.Trace(ContainerEventType.ResolveCompleted);
            }
        }

        public Lifetime Lifetime { get; private set; }
        public string Name { get; }
        public Type RegisteredType { get; }
        public IEnumerable<Type> ServiceTypes => _serviceTypes;

        IRegistrationBuilder IRegistrationBuilder.As(Type type)
        {
            // For a Foo instance implementing IFoo, As(typeof(IFoo)) passes this check and
            // As(typeof(string)) throws.
            if (!type.IsAssignableFrom(RegisteredType))
            {
                throw new InvalidOperationException(type.FullName + " is not assignable from " + RegisteredType.FullName);
            }

            // Add returns a new list, so the result must be stored back. Readers of ServiceTypes
            // who already hold the old list keep seeing it. Adding the same type twice keeps both
            // entries, which does not affect Contains.
            _serviceTypes = _serviceTypes.Add(type);
            return this;
        }

        IRegistrationBuilder IRegistrationBuilder.Lifetime(Lifetime lifetime)
        {
            // Only the two lifetimes that fit an already-created object are accepted. Any other
            // value throws and leaves the current Lifetime unchanged.
            switch (lifetime)
            {
                case Lifetime.SingletonRegisteredContainer:
                case Lifetime.External:
                    Lifetime = lifetime;
                    return this;

                default:
                    throw new ArgumentException(
                        $"Instance registrations only support {nameof(Lifetime)}.{nameof(Lifetime.SingletonRegisteredContainer)} or {nameof(Lifetime)}.{nameof(Lifetime.External)}");
            }
        }
    }
}
