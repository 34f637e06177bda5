/*
 * Wraps an inner dependency-injection container behind the IUIContainer interface. It maps
 * UIContainerLifetime values onto the inner container's lifetimes and forwards registration and
 * resolution. It can also register types in bulk by scanning every assembly loaded in the current
 * AppDomain for namespaces that match regex patterns. Child scopes are built by creating a child
 * container, letting the caller configure it through a registration-only adapter, and wrapping the
 * child in a new UIContainer. Factory registrations receive a resolver adapter, so callers only
 * ever see the UI-side interfaces. The wrapped container is disposed together with this object.
 */
using SolteLio.Reflection;
using SolteLio.Threading.Tasks;
using Prism.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace SolteLio.UI.Container
{
    [CancelAsync]
    public class UIContainer : DisposableObject, IUIContainer
    {
        private readonly IContainer _container;

        /// <summary>
        /// Maps each UIContainerLifetime one-to-one to the inner Lifetime. Any other value, such as
        /// an out-of-range integer cast to the enum, throws NotSupportedException.
        /// </summary>
        private static Lifetime Convert(UIContainerLifetime lifetime)
        {
            switch (lifetime)
            {
                case UIContainerLifetime.SingletonRegisteredContainer:
                    return Lifetime.SingletonRegisteredContainer;
                case UIContainerLifetime.SingletonResolvedContainer:
                    return Lifetime.SingletonResolvedContainer;
                case UIContainerLifetime.RegisteredContainer:
                    return Lifetime.RegisteredContainer;
                case UIContainerLifetime.ResolvedContainer:
                    return Lifetime.ResolvedContainer;
                case UIContainerLifetime.External:
                    return Lifetime.External;
                default:
                    throw new NotSupportedException("Unsupported UIContainerLifetime value");
            }
        }

        /// <summary>
        /// Sorts matching types into three groups. Concrete view models are registered immediately.
        /// Concrete services and types whose name ends in "Settings" are collected first and
        /// registered afterwards, services before settings. Each registration uses the type's
        /// DefaultLifetimeAttribute when it has one, and otherwise the group's default.
        /// </summary>
        private static void RegisterAll(IRegistrar container, IEnumerable<string> namespacePatterns, Lifetime defaultViewModelLifetime)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            var types = assemblies.SelectMany(x => x.SafeGetTypes());

            var patterns = namespacePatterns.ToList();
            // Regex.IsMatch is not anchored, so a pattern also matches part of a namespace unless
            // it uses ^ or $ itself.
            var namespaceRegexes = patterns.Select(x => new Regex(x)).ToList();

            var serviceTypes = new List<Type>();
            var settingsTypes = new List<Type>();
            foreach (var type in types)
            {
                // Types without a namespace, types outside every pattern, and types marked for
                // manual registration are never registered here.
                if (type.Namespace == null) continue;
                if (!namespaceRegexes.Any(x => x.IsMatch(type.Namespace))) continue;
                if (type.GetCustomAttribute<ManualRegistrationAttribute>() != null) continue;

                var defaultLifetime = type.GetCustomAttribute<DefaultLifetimeAttribute>()?.Lifetime;
                // The checks run in order, so a type that is both a concrete view model and a
                // service is registered only as a view model.
                if (typeof(IViewModel).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    container.Register(type).Lifetime(defaultLifetime ?? defaultViewModelLifetime);
                }
                else if (typeof(IService).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    serviceTypes.Add(type);
                }
                else if (type.Name.EndsWith("Settings", StringComparison.Ordinal))
                {
                    settingsTypes.Add(type);
                }
            }

            // Services are sorted by the index of the first pattern their namespace matches, and
            // OrderBy keeps the scan order for ties. With patterns "^App\.Core" and "^App", a type
            // in App.Core.Data gets index 0 and is registered before one in App.UI.
            foreach (var type in serviceTypes.OrderBy(x => namespaceRegexes.FindIndex(r => r.IsMatch(x.Namespace))))
            {
                var defaultLifetime = type.GetCustomAttribute<DefaultLifetimeAttribute>()?.Lifetime;
                var registrar = container.Register(type);
                // Besides its concrete type, each service is exposed under every interface it
                // implements that derives from IService, but not under IService itself.
                foreach (var interfaceType in type.GetInterfaces())
                {
                    if (typeof(IService).IsAssignableFrom(interfaceType) && interfaceType != typeof(IService))
                    {
                        registrar.As(interfaceType);
                    }
                }
                // Services default to a singleton lifetime, while settings below default to
                // ResolvedContainer.
                registrar.Lifetime(defaultLifetime ?? Lifetime.SingletonRegisteredContainer);
            }

            foreach (var type in settingsTypes.OrderBy(x => namespaceRegexes.FindIndex(r => r.IsMatch(x.Namespace))))
            {
                var defaultLifetime = type.GetCustomAttribute<DefaultLifetimeAttribute>()?.Lifetime;
                container.Register(type).Lifetime(defaultLifetime ?? Lifetime.ResolvedContainer);
            }
        }

        /// <summary>
        /// Same scan, filters and ordering as RegisterAll, but view models are never registered. A
        /// concrete view model that also implements IService is therefore registered as a service
        /// here.
        /// </summary>
        private static void RegisterServices(IRegistrar container, IEnumerable<string> namespacePatterns)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            var types = assemblies.SelectMany(x => x.SafeGetTypes());

            var patterns = namespacePatterns.ToList();
            var namespaceRegexes = patterns.Select(x => new Regex(x)).ToList();

            var serviceTypes = new List<Type>();
            var settingsTypes = new List<Type>();
            foreach (var type in types)
            {
                if (type.GetCustomAttribute<ManualRegistrationAttribute>() != null) continue;
                if (type.Namespace == null) continue;
                if (!namespaceRegexes.Any(x => x.IsMatch(type.Namespace))) continue;

                if (typeof(IService).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    serviceTypes.Add(type);
                }
                else if (type.Name.EndsWith("Settings", StringComparison.Ordinal))
                {
                    settingsTypes.Add(type);
                }
            }

            foreach (var type in serviceTypes.OrderBy(x => namespaceRegexes.FindIndex(r => r.IsMatch(x.Namespace))))
            {
                var defaultLifetime = type.GetCustomAttribute<DefaultLifetimeAttribute>()?.Lifetime;
                var registrar = container.Register(type);
                foreach (var interfaceType in type.GetInterfaces())
                {
                    if (typeof(IService).IsAssignableFrom(interfaceType) && interfaceType != typeof(IService))
                    {
                        registrar.As(interfaceType);
                    }
                }
                registrar.Lifetime(defaultLifetime ?? Lifetime.SingletonRegisteredContainer);
            }

            foreach (var type in settingsTypes.OrderBy(x => namespaceRegexes.FindIndex(r => r.IsMatch(x.Namespace))))
            {
                var defaultLifetime = type.GetCustomAttribute<DefaultLifetimeAttribute>()?.Lifetime;
                container.Register(type).Lifetime(defaultLifetime ?? Lifetime.ResolvedContainer);
            }
        }

        /// <summary>
        /// Creates and owns a new inner container.
        /// </summary>
        public UIContainer() : this(new Container())
        {
        }

        /// <summary>
        /// The given container is disposed when this object is disposed, so the caller hands over
        /// ownership.
        /// </summary>
        public UIContainer(IContainer container)
        {
            _container = container;
        }

        protected override void OnDisposing()
        {
            using (_container)
            {
            }
            base.OnDisposing();
        }

        public void Register<TService>([NotNull] TService instance, UIContainerLifetime lifetime) where TService : class
        {
            _container.Register(instance).Lifetime(Convert(lifetime));
        }

        public void Register<TImplementation>(UIContainerLifetime lifetime) where TImplementation : class
        {
            _container.Register<TImplementation>().Lifetime(Convert(lifetime));
        }

        public void Register<TService, TImplementation>(UIContainerLifetime lifetime) where TService : class where TImplementation : class, TService
        {
            _container.Register<TService, TImplementation>().Lifetime(Convert(lifetime));
        }

        /// <summary>
        /// Each time the factory runs, it receives a ResolverAdapter around the inner resolver
        /// passed in, not the raw inner resolver.
        /// </summary>
        public void Register<TService>([NotNull] Func<IUIContainerResolver, TService> function, UIContainerLifetime lifetime) where TService : class
        {
            _container.Register(x => function(new ResolverAdapter(x))).Lifetime(Convert(lifetime));
        }

        public void RegisterAll([NotNull] IEnumerable<string> namespacePatterns)
        {
            // Without an explicit lifetime, view models default to SingletonResolvedContainer.
            RegisterAll(_container, namespacePatterns, Lifetime.SingletonResolvedContainer);
        }

        public void RegisterAll([NotNull] IEnumerable<string> namespacePatterns, UIContainerLifetime defaultViewModelLifetime)
        {
            RegisterAll(_container, namespacePatterns, Convert(defaultViewModelLifetime));
        }

        public void RegisterServices([NotNull] IEnumerable<string> namespacePatterns)
        {
            RegisterServices(_container, namespacePatterns);
        }

        public T Resolve<T>()
        {
            return _container.Resolve<T>();
        }

        public bool TryResolve<T>(out T value)
        {
            return _container.TryResolve<T>(out value);
        }

        public IContainerExtension AsContainerExtension()
        {
            return _container.AsContainerExtension();
        }

        /// <summary>
        /// The configuration action runs on the child before it is wrapped, so every registration
        /// it makes is in place when the scope is returned. Disposing the returned scope disposes
        /// the child container.
        /// </summary>
        public IUIContainerScope CreateChild([NotNull] Action<IUIContainerRegistrar> configurationAction)
        {
            return Guard
                .New(() => _container.CreateChild())
                .Do(x => configurationAction(new RegistrarAdapter(x)))
                .Get(x => new UIContainer(x));
        }

        /// <summary>
        /// Narrows an inner resolver to IUIContainerResolver for factory functions.
        /// </summary>
        [CancelAsync]
        private class ResolverAdapter : IUIContainerResolver
        {
            private readonly IResolver _resolver;

            public ResolverAdapter(IResolver resolver)
            {
                _resolver = resolver;
            }

            public T Resolve<T>()
            {
                return _resolver.Resolve<T>();
            }

            public bool TryResolve<T>(out T value)
            {
                return _resolver.TryResolve(out value);
            }
        }

        /// <summary>
        /// Gives configuration actions registration-only access to a child container. Its bulk
        /// methods call the static scanners on the child, and defaults match the outer container's.
        /// </summary>
        [CancelAsync]
        private class RegistrarAdapter : IUIContainerRegistrar
        {
            private readonly IContainer _container;

            public RegistrarAdapter(IContainer container)
            {
                _container = container;
            }

            public void Register<TImplementation>(UIContainerLifetime lifetime) where TImplementation : class
            {
                _container.Register<TImplementation>().Lifetime(Convert(lifetime));
            }

            public void Register<TService, TImplementation>(UIContainerLifetime lifetime) where TService : class where TImplementation : class, TService
            {
                _container.Register<TService, TImplementation>().Lifetime(Convert(lifetime));
            }

            public void Register<TService>([NotNull] Func<IUIContainerResolver, TService> function, UIContainerLifetime lifetime) where TService : class
            {
                _container.Register(x => function(new ResolverAdapter(x))).Lifetime(Convert(lifetime));
            }

            public void Register<TService>([NotNull] TService instance, UIContainerLifetime lifetime) where TService : class
            {
                _container.Register(instance).Lifetime(Convert(lifetime));
            }

            public void RegisterAll([NotNull] IEnumerable<string> namespacePatterns, UIContainerLifetime defaultViewModelLifetime)
            {
                UIContainer.RegisterAll(_container, namespacePatterns, Convert(defaultViewModelLifetime));
            }

            public void RegisterAll([NotNull] IEnumerable<string> namespacePatterns)
            {
                UIContainer.RegisterAll(_container, namespacePatterns, Lifetime.SingletonResolvedContainer);
            }

            public void RegisterServices([NotNull] IEnumerable<string> namespacePatterns)
            {
                UIContainer.RegisterServices(_container, namespacePatterns);
            }
        }
    }
}
