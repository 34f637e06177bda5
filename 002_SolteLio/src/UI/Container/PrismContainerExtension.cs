/*
 * Adapts an IContainer to Prism's IContainerExtension. Registration calls are forwarded to the
 * wrapped container with a chosen Lifetime. Resolve calls build a short-lived child container that
 * holds any extra parameter instances. The extension registers itself so that IContainerProvider
 * and IContainerExtension resolve back to it, and the provider-taking factory overloads rely on
 * this. CreateScope replaces the single tracked scope, and disposing the extension disposes only
 * that scope.
 */
using System;
using SolteLio.Linq;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using Prism.Ioc;

namespace SolteLio.UI.Container
{
	public class PrismContainerExtension : DisposableObject, IContainerExtension<IContainer>
	{
		/// <summary>
		/// Holds at most one scope at a time; CreateScope swaps it, and Resolve starts from its
		/// container instead of the root when it is set.
		/// </summary>
		private ScopedProvider _currentScope;

		public PrismContainerExtension([NotNull] IContainer container)
		{
			Instance = container;

			// Register necessary bindings
			Instance.RegisterInstance(this, "CurrentContainer");

			// Both interfaces map to a delegate that resolves the named self-registration, so
			// resolving either one returns this extension instead of building a new object.
			Instance.RegisterDelegate(typeof(IContainerExtension), c => c.Resolve<PrismContainerExtension>("CurrentContainer"))
				.Lifetime(Lifetime.External);

			Instance.RegisterDelegate(typeof(IContainerProvider), c => c.Resolve<PrismContainerExtension>("CurrentContainer"))
				.Lifetime(Lifetime.External);
		}

		protected override void OnDisposing()
		{
			_currentScope?.Dispose();
		}

		public void FinalizeExtension()
		{
		}

		public object Resolve(Type type)
		{
			return Resolve(type, null, Array.Empty<(Type Type, object Instance)>());
		}

		public object Resolve(Type type, params (Type Type, object Instance)[] parameters)
		{
			return Resolve(type, null, parameters);
		}

		public object Resolve(Type type, string name)
		{
			return Resolve(type, name, Array.Empty<(Type Type, object Instance)>());
		}

		public object Resolve(Type type, string name, params (Type Type, object Instance)[] parameters)
		{
			// Each call gets a fresh child of the current scope's container, or of the root when
			// there is no scope, and the using disposes that child when the method returns. Extra
			// parameters are registered only in that child. Example: Resolve(typeof(Shell),
			// (typeof(ILogger), log)) lets Shell's constructor receive log without ILogger being
			// registered on the root.
			using var childContainer = (_currentScope?.Container ?? Instance).CreateChild(true);
			foreach (var parameter in parameters)
			{
				childContainer.Register(parameter.Instance).As(parameter.Type).Lifetime(Lifetime.External);
			}
			return childContainer.Resolve(type, name);
		}

		public IContainer Instance { get; }

		public IScopedProvider CreateScope()
		{
			// using var captures the old scope here and disposes it at method exit, after
			// _currentScope already points at the new scope; a null old scope is skipped. The new
			// scope is a child of the root, not of the previous scope.
			using var _ = _currentScope;

			return _currentScope = new ScopedProvider(Instance.CreateChild());
		}

		public IScopedProvider CurrentScope => _currentScope;

		public bool IsRegistered(Type type)
		{
			return Instance.CanResolve(type);
		}

		public bool IsRegistered(Type type, string name)
		{
			return Instance.CanResolve(type, name);
		}

		/// <summary>
		/// The Register overloads use ResolvedContainer, RegisterScoped uses
		/// SingletonResolvedContainer and RegisterSingleton uses SingletonRegisteredContainer.
		/// </summary>
		IContainerRegistry IContainerRegistry.Register(Type from, Type to)
		{
			Instance.Register(to).As(from).Lifetime(Lifetime.ResolvedContainer);
			return this;
		}

		IContainerRegistry IContainerRegistry.Register(Type from, Type to, string name)
		{
			Instance.Register(to, name).As(from).Lifetime(Lifetime.ResolvedContainer);
			return this;
		}

		public IContainerRegistry Register(Type type, Func<object> factoryMethod)
		{
			Instance.RegisterDelegate(type, _ => factoryMethod()).Lifetime(Lifetime.ResolvedContainer);
			return this;
		}

		public IContainerRegistry Register(Type type, Func<IContainerProvider, object> factoryMethod)
		{
			// The factory receives the IContainerProvider resolved by the container doing the
			// work, and the constructor's registration turns that into this extension.
			Instance.RegisterDelegate(type, x => factoryMethod(x.Resolve<IContainerProvider>()))
				.Lifetime(Lifetime.ResolvedContainer);
			return this;
		}

		public IContainerRegistry RegisterMany(Type type, params Type[] serviceTypes)
		{
			// One builder is created for the implementation, and each service type is added to it,
			// so all the service types share a single registration and lifetime.
			var builder = Instance.Register(type).Lifetime(Lifetime.ResolvedContainer);
			serviceTypes.ForEach(x => builder.As(x));
			return this;
		}

		public IContainerRegistry RegisterScoped(Type from, Type to)
		{
			Instance.Register(to).As(from).Lifetime(Lifetime.SingletonResolvedContainer);
			return this;
		}

		public IContainerRegistry RegisterScoped(Type type, Func<object> factoryMethod)
		{
			Instance.RegisterDelegate(type, _ => factoryMethod()).Lifetime(Lifetime.SingletonResolvedContainer);
			return this;
		}

		public IContainerRegistry RegisterScoped(Type type, Func<IContainerProvider, object> factoryMethod)
		{
			Instance.RegisterDelegate(type, x => factoryMethod(x.Resolve<IContainerProvider>()))
				.Lifetime(Lifetime.SingletonResolvedContainer);
			return this;
		}

		public IContainerRegistry RegisterInstance(Type type, object instance, string name)
		{
			Instance.Register(instance, name).As(type).Lifetime(Lifetime.External);
			return this;
		}

		IContainerRegistry IContainerRegistry.RegisterInstance(Type type, object instance)
		{
			Instance.Register(instance).As(type).Lifetime(Lifetime.External);
			return this;
		}

		public IContainerRegistry RegisterSingleton(Type from, Type to, string name)
		{
			Instance.Register(to, name).As(from).Lifetime(Lifetime.SingletonRegisteredContainer);
			return this;
		}

		public IContainerRegistry RegisterSingleton(Type type, Func<object> factoryMethod)
		{
			Instance.RegisterDelegate(type, _ => factoryMethod()).Lifetime(Lifetime.SingletonRegisteredContainer);
			return this;
		}

		public IContainerRegistry RegisterSingleton(Type type, Func<IContainerProvider, object> factoryMethod)
		{
			Instance.RegisterDelegate(type, x => factoryMethod(x.Resolve<IContainerProvider>()))
				.Lifetime(Lifetime.SingletonRegisteredContainer);
			return this;
		}

		IContainerRegistry IContainerRegistry.RegisterSingleton(Type from, Type to)
		{
			Instance.Register(to).As(from).Lifetime(Lifetime.SingletonRegisteredContainer);
			return this;
		}

		public IContainerRegistry RegisterManySingleton(Type type, params Type[] serviceTypes)
		{
			var builder = Instance.Register(type).Lifetime(Lifetime.SingletonRegisteredContainer);
			serviceTypes.ForEach(x => builder.As(x));
			return this;
		}

		[CancelAsync]
		private class ScopedProvider : DisposableObject, IScopedProvider
		{
			/// <summary>
			/// Owns the child container that CreateScope hands in and disposes it along with
			/// itself; Resolve follows the outer pattern but always starts from this container.
			/// </summary>
			public ScopedProvider(IContainer container)
			{
				Container = container;
			}

			protected override void OnDisposing()
			{
				Container.Dispose();
			}

			public IContainer Container { get; }

			public object Resolve(Type type)
			{
				return Resolve(type, null, Array.Empty<(Type Type, object Instance)>());
			}

			public object Resolve(Type type, params (Type Type, object Instance)[] parameters)
			{
				return Resolve(type, null, parameters);
			}

			public object Resolve(Type type, string name)
			{
				return Resolve(type, name, Array.Empty<(Type Type, object Instance)>());
			}

			public object Resolve(Type type, string name, params (Type Type, object Instance)[] parameters)
			{
				using var childContainer = Container.CreateChild(true);
                foreach (var parameter in parameters)
				{
					childContainer.Register(parameter.Instance).As(parameter.Type).Lifetime(Lifetime.External);
				}
                return childContainer.Resolve(type, name);
			}

			/// <summary>
			/// A scope does not nest: asking it for a new scope or for its current scope returns
			/// the scope itself.
			/// </summary>
			public IScopedProvider CreateScope()
			{
				return this;
			}

			public IScopedProvider CurrentScope => this;

			public bool IsAttached { get; set; }
		}
	}
}
