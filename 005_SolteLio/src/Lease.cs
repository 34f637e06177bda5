using System;
using SolteLio.Annotations;

namespace SolteLio
{
    /// <summary>
    /// Represents a leased instance -- a wrapper mechanism that associates a resource with an action that must be called when the leased value is no longer needed.
    /// This class is primarily intended for use in resource pooling scenario.
    /// </summary>
    /// <typeparam name="T">The type of the value being leased.</typeparam>
    public sealed class Lease<T> : DisposableObject
    {
        /// <summary>
        /// Creates a new instance of the <see cref="Lease{T}" />.
        /// </summary>
        /// <param name="value">The resource.</param>
        /// <param name="releaser">The releaser action.</param>
        public Lease(T value, [NotNull] IDisposable releaser)
        {
            // A null value is allowed, but the releaser is required because disposing the lease
            // always disposes it.
            Requires.NotNull(releaser, nameof(releaser));
            Value = value;
            _releaser = releaser;
        } // Lease

        
        /// <summary>
        /// Handles the actual release process (should it return the resource to the pool).
        /// </summary>
        protected override void OnDisposing()
        {
            // The empty using block disposes the releaser, which hands the resource back. The
            // value itself is never disposed here.
            using (_releaser)
            {
            }
            base.OnDisposing();
        } // OnDisposing

        /// <summary>
        /// Gets the resource.
        /// </summary>
        /// <value>The resource.</value>
        public T Value { get; }

        /// <summary>
        /// Returns the resource leased by this instance.
        /// </summary>
        public static implicit operator T([CanBeNull] Lease<T> lease)
        {
            // A null lease converts to default(T) rather than throwing. Converting a lease that
            // has been disposed still gives its value.
            return lease == null ? default : lease.Value;
        } // operator T

        private readonly IDisposable _releaser;

    } // class Lease<T>
} // namespace SolteLio
