// Stands in for Prism.Ioc: the container contracts the app's own container is bridged to.
using System;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        object Resolve(Type type);

        object Resolve(Type type, params (Type Type, object Instance)[] parameters);

        object Resolve(Type type, string name);

        object Resolve(Type type, string name, params (Type Type, object Instance)[] parameters);

        IScopedProvider CreateScope();

        IScopedProvider CurrentScope { get; }
    }

    public interface IScopedProvider : IContainerProvider, IDisposable
    {
        bool IsAttached { get; set; }
    }

    public interface IContainerRegistry
    {
        IContainerRegistry RegisterInstance(Type type, object instance);

        IContainerRegistry RegisterInstance(Type type, object instance, string name);

        IContainerRegistry RegisterSingleton(Type from, Type to);

        IContainerRegistry RegisterSingleton(Type from, Type to, string name);

        IContainerRegistry RegisterSingleton(Type type, Func<object> factoryMethod);

        IContainerRegistry RegisterSingleton(Type type, Func<IContainerProvider, object> factoryMethod);

        IContainerRegistry RegisterManySingleton(Type type, params Type[] serviceTypes);

        IContainerRegistry RegisterScoped(Type from, Type to);

        IContainerRegistry RegisterScoped(Type type, Func<object> factoryMethod);

        IContainerRegistry RegisterScoped(Type type, Func<IContainerProvider, object> factoryMethod);

        IContainerRegistry Register(Type from, Type to);

        IContainerRegistry Register(Type from, Type to, string name);

        IContainerRegistry Register(Type type, Func<object> factoryMethod);

        IContainerRegistry Register(Type type, Func<IContainerProvider, object> factoryMethod);

        IContainerRegistry RegisterMany(Type type, params Type[] serviceTypes);

        bool IsRegistered(Type type);

        bool IsRegistered(Type type, string name);
    }

    public interface IContainerExtension : IContainerProvider, IContainerRegistry
    {
        void FinalizeExtension();
    }

    public interface IContainerExtension<out TContainer> : IContainerExtension
    {
        TContainer Instance { get; }
    }
}
