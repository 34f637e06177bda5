using System;

namespace SolteLio
{
    /// <summary>
    /// Provides additional extensions to the <see cref="IServiceProvider"/> interface.
    /// </summary>
    public static class IServiceProviderExtensions
    {
        /// <summary>
        /// Gets a specific service from the service provider enforcing a type.
        /// </summary>
        /// <returns>A service of type <typeparamref name="T"/> or <see langword="null"/> when no such service is known.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="serviceProvider"/> parameter is <see langword="null"/>.</exception>
        /// <remarks>This is a type safe version of the <see cref="IServiceProvider.GetService"/>.</remarks>
        public static T GetService<T>([NotNull] this IServiceProvider serviceProvider)
        {
            Requires.NotNull(serviceProvider, nameof(serviceProvider));
            // Null and a missing service both give default(T). A service of another type throws
            // InvalidCastException.
            return (T)serviceProvider.GetService(typeof(T));
        } // GetService
    } // class IServiceProviderExtensions
} // namespace SolteLio
