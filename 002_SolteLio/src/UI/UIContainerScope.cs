namespace SolteLio.UI
{
    using System;
    using SolteLio.Threading.Tasks;
    using JetBrains.Annotations;

    /// <summary>
    /// Provides container scoping to UI components.
    /// </summary>
    [CancelAsync]
    [PublicAPI]
    public class UIContainerScope
    {
        /// <summary>
        /// Per thread: a configuration action set on one thread is not seen on another, and each
        /// new thread starts with null.
        /// </summary>
        [ThreadStatic]
        private static Action<IUIContainerRegistrar> _configurationAction;

        /// <summary>
        /// Gets or sets the root <see cref="IUIContainerScope"/> object.
        /// </summary>
        public static IUIContainerScope Root { get; set; }

        /// <summary>
        /// Gets or sets the ambient <see cref="IUIContainerScope"/> object.
        /// </summary>
        [field: ThreadStatic]
        public static IUIContainerScope Ambient { get; set; }

        /// <summary>
        /// Gets or sets the configuration action used for new container
        /// scopes.
        /// </summary>
        public static Action<IUIContainerRegistrar> ConfigurationAction
        {
            // A null stored value reads back as an empty action, so callers never receive null.
            get => _configurationAction ?? Actions.Empty<IUIContainerRegistrar>;
            set => _configurationAction = value;
        }

        /// <summary>
        /// Gets the current <see cref="IUIContainerScope"/> object which
        /// represents the <see cref="Ambient"/> container if not null,
        /// otherwise the <see cref="Root"/> container.
        /// </summary>
        public static IUIContainerScope Current => Ambient ?? Root;

        /// <summary>
        /// Creates a new container scoped to the <see cref="Current"/>
        /// container.
        /// </summary>
        /// <param name="configurationAction">The configuration delegate used to setup
        /// the scope.</param>
        /// <returns>The new <see cref="IUIContainerScope"/> object.</returns>
        [PublicAPI]
        public static IUIContainerScope CreateChild(
            [NotNull]
            Action<IUIContainerRegistrar> configurationAction)
        {
            return Current.CreateChild(configurationAction);
        }

        /// <summary>
        /// Creates a new container scoped to the <see cref="Current"/>
        /// container using the current <see cref="ConfigurationAction"/> delegate.
        /// </summary>
        /// <returns>The new <see cref="IUIContainerScope"/> object.</returns>
        [PublicAPI]
        public static IUIContainerScope CreateChild()
        {
            // Uses the calling thread's configuration action, which is the empty action when none
            // is set.
            return Current.CreateChild(ConfigurationAction);
        }

        /// <summary>
        /// Sets the <see cref="Ambient"/> container scope.
        /// </summary>
        /// <param name="ambient">The <see cref="IUIContainerScope"/> object.</param>
        /// <returns>The disposable object to restore the previous scope.</returns>
        [PublicAPI]
        public static IDisposable Using(
            [CanBeNull]
            IUIContainerScope ambient)
        {
            // The previous value is captured so nested Using calls restore in reverse order;
            // disposing out of order leaves whichever value was captured last.
            var previous = Ambient;

            Ambient = ambient;

            // The restore must run on the same thread, because Ambient is thread static.
            return Disposable.Delegate(() => Ambient = previous);
        }

        /// <summary>
        /// Sets the <see cref="ConfigurationAction"/> container configuration delegate.
        /// </summary>
        /// <param name="configurationAction">The configuration delegate.</param>
        /// <returns>The disposable object to restore the previous scope.</returns>
        [PublicAPI]
        public static IDisposable Using(
            [CanBeNull]
            Action<IUIContainerRegistrar> configurationAction)
        {
            // Reads through the getter, so an unset action is captured as the empty action and
            // restored as that rather than null.
            Action<IUIContainerRegistrar> previous = ConfigurationAction;

            ConfigurationAction = configurationAction;

            return Disposable.Delegate(() => ConfigurationAction = previous);
        }
    }
}
