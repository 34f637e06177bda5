/*
 * Extension methods over IRegistrar that turn typed, named and unnamed registration calls into the
 * registrar's three core operations: RegisterDelegate, RegisterInstance and RegisterType. Each
 * method first rejects a null registrar with ArgumentNullException and then forwards the call.
 * Where a method has no name parameter, it passes null as the name. Generic overloads take the
 * service type from a type argument, and several of them chain As on the returned builder so the
 * registration is also exposed under that service type.
 */
using System;
using SolteLio.Threading.Tasks;

namespace SolteLio.UI.Container
{
    [CancelAsync]
    public static class IRegistrarExtensions
    {
        /// <summary>
        /// Registers a typed factory under the static type TReturn, which can differ from the
        /// runtime type of the objects the factory produces.
        /// </summary>
        public static IRegistrationBuilder Register<TReturn>([NotNull] this IRegistrar registrar,
            Func<IResolver, TReturn> factoryFunction)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            // The lambda adapts Func<IResolver, TReturn> to the object-returning factory the
            // registrar takes, so a value-type result such as an int is boxed on each call. The
            // factory itself runs only when the wrapper is invoked, not at registration.
            return registrar.RegisterDelegate(typeof(TReturn), x => factoryFunction(x), null);
        }

        public static IRegistrationBuilder Register<TReturn>([NotNull] this IRegistrar registrar,
            Func<IResolver, TReturn> factoryFunction, string name)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            // Uses the same adaptation as the unnamed overload and forwards the name unchanged.
            return registrar.RegisterDelegate(typeof(TReturn), x => factoryFunction(x), name);
        }

        public static IRegistrationBuilder Register([NotNull] this IRegistrar registrar, Type serviceType,
            string name)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            // A type given without a generic argument is registered as itself, and no As is
            // applied here.
            return registrar.RegisterType(serviceType, name);
        }

        public static IRegistrationBuilder Register([NotNull] this IRegistrar registrar, Type serviceType)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            return registrar.RegisterType(serviceType, null);
        }

        /// <summary>
        /// TService is inferred from the argument's static type. Passing a variable declared as
        /// IFoo therefore exposes the instance as IFoo, even when its runtime type is a class
        /// implementing it.
        /// </summary>
        public static IRegistrationBuilder Register<TService>([NotNull] this IRegistrar registrar, TService instance)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            // Calls As on the builder that RegisterInstance returns, passing typeof(TService).
            return registrar.RegisterInstance(instance, null).As(typeof(TService));
        }

        public static IRegistrationBuilder Register<TService>([NotNull] this IRegistrar registrar, TService instance,
            string name)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            return registrar.RegisterInstance(instance, name).As(typeof(TService));
        }

        /// <summary>
        /// Registers the implementation type as its own service. Chain As&lt;T&gt; on the result to
        /// expose it under an interface as well.
        /// </summary>
        public static IRegistrationBuilder Register<TImplementation>([NotNull] this IRegistrar registrar)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            return registrar.RegisterType(typeof(TImplementation), null);
        }

        public static IRegistrationBuilder Register<TImplementation>([NotNull] this IRegistrar registrar, string name)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            return registrar.RegisterType(typeof(TImplementation), name);
        }

        /// <summary>
        /// The where clause makes the compiler reject any pair whose implementation does not derive
        /// from or implement the service. As is therefore only given a type the implementation is
        /// assignable to.
        /// </summary>
        public static IRegistrationBuilder Register<TService, TImplementation>([NotNull] this IRegistrar registrar)
            where TImplementation : TService
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            return registrar.RegisterType(typeof(TImplementation), null).As(typeof(TService));
        }

        public static IRegistrationBuilder Register<TService, TImplementation>([NotNull] this IRegistrar registrar,
            string name)
            where TImplementation : TService
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            return registrar.RegisterType(typeof(TImplementation), name).As(typeof(TService));
        }

        /// <summary>
        /// Unlike the typed Register overloads, the delegate overloads also reject a null return
        /// type or a null factory before forwarding.
        /// </summary>
        public static IRegistrationBuilder RegisterDelegate([NotNull] this IRegistrar registrar,
            [NotNull] Type returnType,
            [NotNull] Func<IResolver, object> factoryFunction)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            if (returnType == null)
            {
                throw new ArgumentNullException(nameof(returnType));
            }

            if (factoryFunction == null)
            {
                throw new ArgumentNullException(nameof(factoryFunction));
            }

            // A null name marks the registration as unnamed, matching the other unnamed overloads.
            return registrar.RegisterDelegate(returnType, factoryFunction, null);
        }

        public static IRegistrationBuilder RegisterDelegate([NotNull] this IRegistrar registrar,
            [NotNull] Type returnType,
            [NotNull] Func<IResolver, object> factoryFunction, string name)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            if (returnType == null)
            {
                throw new ArgumentNullException(nameof(returnType));
            }

            if (factoryFunction == null)
            {
                throw new ArgumentNullException(nameof(factoryFunction));
            }

            return registrar.RegisterDelegate(returnType, factoryFunction, name);
        }

        /// <summary>
        /// The instance is null-checked before RegisterInstance sees it. No As is chained here, so
        /// the instance is exposed only under whatever the returned builder registers by default.
        /// </summary>
        public static IRegistrationBuilder RegisterInstance([NotNull] this IRegistrar registrar,
            [NotNull] object instance, string name)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            if (instance == null)
            {
                throw new ArgumentNullException(nameof(instance));
            }

            return registrar.RegisterInstance(instance, name);
        }

        public static IRegistrationBuilder RegisterInstance([NotNull] this IRegistrar registrar,
            [NotNull] object instance)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            if (instance == null)
            {
                throw new ArgumentNullException(nameof(instance));
            }

            return registrar.RegisterInstance(instance, null);
        }

        /// <summary>
        /// Both RegisterType overloads require a non-null implementation type, whereas
        /// Register(Type) forwards its type without checking it.
        /// </summary>
        public static IRegistrationBuilder RegisterType([NotNull] this IRegistrar registrar,
            [NotNull] Type implementationType, string name)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            if (implementationType == null)
            {
                throw new ArgumentNullException(nameof(implementationType));
            }

            return registrar.RegisterType(implementationType, name);
        }

        public static IRegistrationBuilder RegisterType([NotNull] this IRegistrar registrar,
            [NotNull] Type implementationType)
        {
            if (registrar == null)
            {
                throw new ArgumentNullException(nameof(registrar));
            }

            if (implementationType == null)
            {
                throw new ArgumentNullException(nameof(implementationType));
            }

            return registrar.RegisterType(implementationType, null);
        }
    }
}
