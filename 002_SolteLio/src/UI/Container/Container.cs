/*
 * Resolves services through a chain of containers, each keeping its own registrations indexed by
 * service type and name, newest first. TryResolve checks cached singleton instances up the chain,
 * then this container's registrations, then ancestor registrations built in their own scope, and
 * finally ancestor registrations with resolved-container lifetimes, which are built where the
 * request is made. Singleton instances live in the _resolutions map of whichever container built
 * them, and disposable results are added to that container's Disposable. Children copy the
 * parent's settings when created, and transient children pass resolved-container lifetimes up to
 * their parent.
 */
namespace SolteLio.UI.Container
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Collections.Generic;
    using Linq;
    using Reactive.Subjects;

    public class Container : DisposableObject, IContainer
    {
        /// <summary>
        /// Maps a type and name to the registration that last satisfied it here. TryResolveCache
        /// returns a value only when that registration also has a stored instance in _resolutions,
        /// so entries for other lifetimes matter only to CanResolveCache.
        /// </summary>
        private readonly Dictionary<(Type, string?), IRegistration> _cache = new Dictionary<(Type, string?), IRegistration>();
        /// <summary>
        /// Each list holds every registration serving that service type under that name, newest
        /// first, so FirstOrDefault in the lookups prefers the latest resolvable registration.
        /// </summary>
        private readonly Dictionary<(Type service, string? name), List<IRegistration>> _registrationIndex = new Dictionary<(Type service, string?), List<IRegistration>>();
        private readonly List<IRegistration> _registrations = new List<IRegistration>();
        /// <summary>
        /// Singleton instances built by this container, one per registration. A
        /// SingletonResolvedContainer registration from an ancestor gets a separate entry in each
        /// container that builds it.
        /// </summary>
        private readonly Dictionary<IRegistration, object> _resolutions = new Dictionary<IRegistration, object>();
        private readonly WeakSubject<ContainerEvent> _traceEvents = new WeakSubject<ContainerEvent>();

        public Container()
        {
        }

        /// <summary>
        /// The default lifetime and tracing flag are copied at creation, so later WithDefault or
        /// WithTracing calls on the parent do not reach an existing child.
        /// </summary>
        private Container(Container parent, bool transient)
        {
            Parent = parent;
            Transient = transient;
            DefaultLifetime = parent.DefaultLifetime;

            TracingEnabled = parent.TracingEnabled;
        }

        protected override void OnDisposing()
        {
            // The inner using ends first, so the trace subject is disposed before the
            // registrations.
            using (SolteLio.Disposable.ForEach(_registrations))
            using (_traceEvents)
            {
            }

            base.OnDisposing();
        }

        private bool Transient { get; }
        private Lifetime DefaultLifetime { get; set;  }
        private Container? Parent { get; }

        public IEnumerable<IRegistration> Registrations => _registrations;

        public IObservable<ContainerEvent> TraceEvents => _traceEvents.Subscriber;

        private bool TracingEnabled { get; set; }

        private void AddCache(Type type, string? name, IRegistration registration)
        {
            _cache[(type, name)] = registration;
        }

        private void AddRegistration(IRegistration registration)
        {
            _registrations.Add(registration);

            // Indexes the service types the registration has now; types added later through the
            // builder are indexed by ContainerRegistrationBuilder.As.
            registration.ServiceTypes.ForEach(x => AddRegistrationServiceType(registration, x));
        }

        private void AddRegistrationServiceType(IRegistration registration, Type serviceType)
        {
            _registrationIndex.AddOrUpdate((serviceType, registration.Name), _ =>
                new List<IRegistration>(new[] { registration }), (type, list) =>
            {
                // Order from newest to oldest registration.
                list.Insert(0, registration);
                return list;
            });

            // Drops any cached lookup for this key, so an older registration's stored singleton
            // cannot shadow the new registration.
            _cache.Remove((serviceType, registration.Name));
        }

        private bool CanResolve(Type type, string? name, IResolver resolver, List<ResolutionFailure> resolutionFailures) =>
            FindRegistrations(type, name, resolver, resolutionFailures).Any();

        /// <summary>
        /// Checks this container and then each ancestor; a key counts once any of them has cached a
        /// registration for it, whatever its lifetime.
        /// </summary>
        private bool CanResolveCache(Type type, string? name)
        {
            if (_cache.ContainsKey((type, name)))
                return true;

            if (Parent != null && Parent.CanResolveCache(type, name))
                return true;

            return false;
        }

        private IEnumerable<IRegistration> FindRegistrations(Type type, string? name, IResolver resolver, List<ResolutionFailure> resolutionFailures)
        {
            if (!_registrationIndex.TryGetValue((type, name), out var result))
                return Enumerable.Empty<IRegistration>();

            // Lazy: each registration's CanResolve runs, and may add failures, only as far as the
            // caller enumerates, so FirstOrDefault and Any stop at the first match.
            return result.Where(x => x.CanResolve(type, resolver, resolutionFailures));
        }

        private IContainerTracer GetTracer(Type type) =>
            TracingEnabled ? new InstanceTracer(type, _traceEvents) : (IContainerTracer)DisabledTracer.Instance;

        /// <summary>
        /// Returned by the Register methods. It forwards to the registration's own builder and, for
        /// As, also indexes the new service type in this container so lookups can find the
        /// registration under it.
        /// </summary>
        private class ContainerRegistrationBuilder : IRegistrationBuilder
        {
            private readonly Container _container;
            private readonly IRegistration _registration;

            public ContainerRegistrationBuilder(Container container, IRegistration registration)
            {
                _container = container;
                _registration = registration;
            }

            public IRegistrationBuilder As(Type type)
            {
                ((IRegistrationBuilder)_registration).As(type);
                _container.AddRegistrationServiceType(_registration, type);

                return this;
            }

            public IRegistrationBuilder Lifetime(Lifetime lifetime)
            {
                ((IRegistrationBuilder)_registration).Lifetime(lifetime);
                return this;
            }
        }

        private object Resolve(IRegistration registration, IResolver resolver)
        {
            // Resolve the instance.
            if ((registration.Lifetime == Lifetime.SingletonRegisteredContainer) || (registration.Lifetime == Lifetime.SingletonResolvedContainer))
            {
                // GetOrAdd builds the instance only on the first request for this registration in
                // this container; later calls return the stored object. For
                // SingletonRegisteredContainer this container is the registering scope; for
                // SingletonResolvedContainer it is the container doing the resolving.
                var result = _resolutions.GetOrAdd(registration, _ => registration.Resolve(resolver, GetTracer(registration.RegisteredType)));

                if (result is IDisposable disposableResult)
                    Disposable.Add(disposableResult);

                return result;
            }
            else
            {
                var result = registration.Resolve(resolver, GetTracer(registration.RegisteredType));

                // Other results are added to this container's Disposable unless the lifetime is
                // External or the registration wraps a supplied instance.
                if ((registration.Lifetime != Lifetime.External) && !(registration is InstanceRegistration) && (result is IDisposable disposableResult))
                    Disposable.Add(disposableResult);

                return result;
            }
        }

        private bool TryResolveCache(Type type, string? name, out object? value)
        {
            // Only singleton lifetimes store into _resolutions, so a cache entry with any other
            // lifetime falls through and the later steps build a fresh value.
            if (_cache.TryGetValue((type, name), out var registration) &&
                _resolutions.TryGetValue(registration, out var result))
            {
                value = result;
                return true;
            }

            // Example: after a child resolves a SingletonRegisteredContainer service registered in
            // its parent, the parent holds both the cache entry and the instance, so the child's
            // next request is answered here.
            if (Parent != null && Parent.TryResolveCache(type, name, out value))
                return true;

            value = null;
            return false;
        }

        /// <summary>
        /// Called on the parent. It walks from that scope upward and takes the newest resolvable
        /// registration in each scope. Resolved-container lifetimes are skipped and the walk goes
        /// on to the next ancestor. Any other lifetime is built and cached by the owning scope,
        /// while the requester's resolver is passed in for the registration's dependencies.
        /// </summary>
        private bool TryResolveNonResolvedContainerLifetime(Type type, string? name, IResolver resolver, out object? value, List<ResolutionFailure> resolutionFailures)
        {
            for (var scope = this; scope != null; scope = scope.Parent)
            {
                var registration = scope.FindRegistrations(type, name, resolver, resolutionFailures).FirstOrDefault();
                if (registration != null)
                {
                    if ((registration.Lifetime != Lifetime.SingletonResolvedContainer) && (registration.Lifetime != Lifetime.ResolvedContainer))
                    {
                        value = scope.Resolve(registration, resolver);

                        scope.AddCache(type, name, registration);
                        return true;
                    }
                }
            }

            value = null;
            return false;
        }

        /// <summary>
        /// A transient scope hands the lookup to its parent, so resolved-container lifetimes are
        /// built in the nearest non-transient scope; that scope's own registrations count too. A
        /// transient scope with no parent would fail on the null parent.
        /// </summary>
        private bool TryResolveParentResolvedContainerLifetime(Type type, string? name, out object? value, List<ResolutionFailure> resolutionFailures)
        {
            var parent = Parent;
            if (Transient)
                return parent!.TryResolveThisContainer(type, name, out value, resolutionFailures) ||
                       parent.TryResolveParentResolvedContainerLifetime(type, name, out value, resolutionFailures);

            while (parent != null)
            {
                // Passing this container as the resolver makes the registration's dependencies
                // resolve from the requesting side.
                var registration = parent.FindRegistrations(type, name, this, resolutionFailures).FirstOrDefault();
                if (registration != null)
                {
                    if ((registration.Lifetime == Lifetime.SingletonResolvedContainer) || (registration.Lifetime == Lifetime.ResolvedContainer))
                    {
                        // Built and stored in this container, not in the ancestor holding the
                        // registration, so each resolving container gets its own instance and its
                        // own disposal.
                        value = Resolve(registration, this);

                        _cache[(type, name)] = registration;

                        return true;
                    }
                }

                parent = parent.Parent;
            }

            value = null;
            return false;
        }

        private bool TryResolveThisContainer(Type type, string? name, out object? value, List<ResolutionFailure> resolutionFailures)
        {
            var registration = FindRegistrations(type, name, this, resolutionFailures).FirstOrDefault();
            if (registration != null)
            {
                // A transient container declines these lifetimes and returns false without trying
                // older registrations for the same key.
                if (Transient)
                {
                    if ((registration.Lifetime == Lifetime.SingletonResolvedContainer) || (registration.Lifetime == Lifetime.ResolvedContainer))
                    {
                        value = null;
                        return false;
                    }
                }

                value = Resolve(registration, this);

                _cache[(type, name)] = registration;

                return true;
            }

            value = null;
            return false;
        }

        /// <summary>
        /// Sets the lifetime that later RegisterType and RegisterDelegate calls, and children
        /// created afterwards, start with; existing registrations keep theirs.
        /// </summary>
        public Container WithDefault(Lifetime scope)
        {
            DefaultLifetime = scope;
            return this;
        }

        public Container WithoutTracing()
        {
            TracingEnabled = false;
            return this;
        }

        public Container WithTracing()
        {
            TracingEnabled = true;
            return this;
        }

        /// <summary>
        /// The new child is added to this container's Disposable. The CreateChild extension with no
        /// argument passes false.
        /// </summary>
        public IContainer CreateChild(bool transient) => Guard.New(() => new Container(this, transient))
            .Do(x => Disposable.Add(x)).Get();

        public IRegistrationBuilder RegisterDelegate([NotNull] Type returnType, [NotNull] Func<IResolver, object?> factoryFunction, string? name)
        {
            var registration = new DelegateRegistration(returnType, factoryFunction, name);

            AddRegistration(registration);

            var result = new ContainerRegistrationBuilder(this, registration)
                .Lifetime(DefaultLifetime);

            return result;
        }

        public IRegistrationBuilder RegisterInstance([NotNull] object instance, string? name)
        {
            var registration = new InstanceRegistration(instance, name);

            AddRegistration(registration);

            // Supplied instances are always shared singletons; unless External is set, the
            // registration disposes the instance when the container disposes it.
            var result = new ContainerRegistrationBuilder(this, registration)
                .Lifetime(Lifetime.SingletonRegisteredContainer);

            return result;
        }

        public IRegistrationBuilder RegisterType([NotNull] Type implementationType, string? name)
        {
            var registration = new TypeRegistration(implementationType, name);

            AddRegistration(registration);

            var result = new ContainerRegistrationBuilder(this, registration)
                .Lifetime(DefaultLifetime);

            return result;
        }

        public bool CanResolve([NotNull] Type type, string? name, [NotNull] List<ResolutionFailure> resolutionFailures)
        {
            if (CanResolveCache(type, name))
                return true;

            // Each scope is asked with this container as the resolver. Failures are collected from
            // every scope but reach the caller only when no scope can resolve the key.
            var scopeResolutionFailures = new List<ResolutionFailure>();
            for (var scope = this; scope != null; scope = scope.Parent)
            {
                if (scope.CanResolve(type, name, this, scopeResolutionFailures))
                    return true;
            }

            resolutionFailures.InsertRange(0, scopeResolutionFailures);
            return false;
        }

        public object Resolve([NotNull] Type type, string? name)
        {
            var resolutionFailures = new List<ResolutionFailure>();

            if (!TryResolve(type, name, out var result, resolutionFailures))
                throw new ResolutionFailureException(resolutionFailures, $"{type.FullName} is not registered");

            return result!;
        }

        /// <summary>
        /// Tries four sources in turn and stops at the first hit: cached singletons up the chain,
        /// this container's registrations, ancestor registrations built in their own scope, then
        /// ancestor resolved-container registrations built here.
        /// </summary>
        public bool TryResolve([NotNull] Type type, string? name, out object? value, [NotNull] List<ResolutionFailure> resolutionFailures)
        {
            // Do I already have this resolved?
            if (TryResolveCache(type, name, out value))
                return true;

            // Do I have a matching registration?
            var thisContainerResolutionFailures = new List<ResolutionFailure>();
            if (TryResolveThisContainer(type, name, out value, thisContainerResolutionFailures))
                return true;

            var parentContainerNonResolvedResolutionFailures = new List<ResolutionFailure>();
            if (Parent != null && Parent.TryResolveNonResolvedContainerLifetime(type, name, this, out value, parentContainerNonResolvedResolutionFailures))
                return true;

            var parentContainerResolvedResolutionFailures = new List<ResolutionFailure>();

            if (TryResolveParentResolvedContainerLifetime(type, name, out value, parentContainerResolvedResolutionFailures))
                return true;

            // Each InsertRange goes to the front, so the caller's list ends up as
            // resolved-container failures, then parent-scope failures, then this container's
            // failures, then whatever it already held.
            resolutionFailures.InsertRange(0, thisContainerResolutionFailures);
            resolutionFailures.InsertRange(0, parentContainerNonResolvedResolutionFailures);
            resolutionFailures.InsertRange(0, parentContainerResolvedResolutionFailures);

            value = null;
            return false;
        }

        /// <summary>
        /// Times one resolution. ResolveStarted and ResolveCompleted bracket the total time, and
        /// each constructor or delegate step restarts the step stopwatch. A completing step event
        /// must follow its start event on the same tracer, because the stopwatch it stops is
        /// created only there. Start events report a zero time, and other event types are ignored.
        /// </summary>
        private class InstanceTracer : IContainerTracer
        {
            private readonly IObserver<ContainerEvent> _events;
            private readonly Type _type;
            private Stopwatch? _stepTime;
            private Stopwatch? _totalTime;

            public InstanceTracer(Type type, IObserver<ContainerEvent> events)
            {
                _type = type;
                _events = events;
            }

            public void Trace(ContainerEventType eventType)
            {
                switch (eventType)
                {
                    case ContainerEventType.ResolveStarted:
                        _totalTime = Stopwatch.StartNew();

                        _events.OnNext(new ContainerEvent(_type, eventType));
                        break;

                    case ContainerEventType.ResolveCompleted:
                        _totalTime!.Stop();

                        _events.OnNext(new ContainerEvent(_type, eventType, _totalTime.Elapsed));
                        break;

                    case ContainerEventType.ResolveFindingConstructor:
                        _stepTime = Stopwatch.StartNew();

                        _events.OnNext(new ContainerEvent(_type, eventType));
                        break;

                    case ContainerEventType.ResolveFoundConstructor:
                        _stepTime!.Stop();

                        _events.OnNext(new ContainerEvent(_type, eventType, _stepTime.Elapsed));
                        break;

                    case ContainerEventType.ResolveInvokingConstructor:
                        _stepTime = Stopwatch.StartNew();

                        _events.OnNext(new ContainerEvent(_type, eventType));
                        break;

                    case ContainerEventType.ResolveInvokedConstructor:
                        _stepTime!.Stop();

                        _events.OnNext(new ContainerEvent(_type, eventType, _stepTime.Elapsed));
                        break;

                    case ContainerEventType.ResolveInvokingDelegate:
                        _stepTime = Stopwatch.StartNew();

                        _events.OnNext(new ContainerEvent(_type, eventType));
                        break;

                    case ContainerEventType.ResolveInvokedDelegate:
                        _stepTime!.Stop();

                        _events.OnNext(new ContainerEvent(_type, eventType, _stepTime.Elapsed));
                        break;
                }
            }
        }

        private class DisabledTracer : IContainerTracer
        {
            public static readonly DisabledTracer Instance = new DisabledTracer();

            public void Trace(ContainerEventType eventType)
            {
            }
        }
    }
}
