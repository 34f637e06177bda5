/*
 * Defines the container the UI layer uses. A resolver gives generic lookups, and a registrar
 * registers by implementation type, service and implementation pair, factory, instance or
 * namespace patterns. A scope opens configured child scopes and exposes itself as a Prism
 * container extension, and the root container joins scope and registrar.
 */
using System;
using System.Collections.Generic;
using SolteLio.UI.Container;
using Prism.Events;
using Prism.Services;

namespace SolteLio.UI
{
    /// <summary>
    /// Members keep the same order as Lifetime, so a numeric cast between the two enums pairs
    /// members of the same name.
    /// </summary>
    public enum UIContainerLifetime
    {
        SingletonResolvedContainer,
        SingletonRegisteredContainer,
        ResolvedContainer,
        RegisteredContainer,
        External,

        // Names the registrations use: one instance kept by the registering container, a new
        // instance per resolve, and one instance per resolving container.
        Singleton = SingletonRegisteredContainer,
        Transient = ResolvedContainer,
        SingletonNotCached = SingletonResolvedContainer
    }

    public interface IUIContainerResolver
    {
        T Resolve<T>();
        bool TryResolve<T>(out T value);
    }

    public interface IUIContainerRegistrar
    {
        void Register<TImplementation>(UIContainerLifetime lifetime)
            where TImplementation : class;

        void Register<TService, TImplementation>(UIContainerLifetime lifetime)
            where TService : class
            where TImplementation : class, TService;

        /// <summary>
        /// The factory gets a resolver it can use to look up other services.
        /// </summary>
        void Register<TService>([NotNull] Func<IUIContainerResolver, TService> function, UIContainerLifetime lifetime)
            where TService : class;

        void Register<TService>([NotNull] TService instance, UIContainerLifetime lifetime)
            where TService : class;

        void RegisterAll([NotNull] IEnumerable<string> namespacePatterns);

        /// <summary>
        /// This overload lets the caller choose the lifetime given to view models found by the
        /// patterns.
        /// </summary>
        void RegisterAll([NotNull] IEnumerable<string> namespacePatterns, UIContainerLifetime defaultViewModelLifetime);

        void RegisterServices([NotNull] IEnumerable<string> namespacePatterns);
    }

    public interface IUIContainerScope : IUIContainerResolver, IDisposable
    {
        /// <summary>
        /// The action is handed a registrar for configuring the new child scope.
        /// </summary>
        IUIContainerScope CreateChild([NotNull] Action<IUIContainerRegistrar> configurationAction);

        Prism.Ioc.IContainerExtension AsContainerExtension();
    }

    /// <summary>
    /// The root container: it registers, resolves and opens child scopes.
    /// </summary>
    public interface IUIContainer : IUIContainerScope, IUIContainerRegistrar
    {
    }
}
