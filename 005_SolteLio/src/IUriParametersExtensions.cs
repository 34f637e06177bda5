using SolteLio.Web;

namespace SolteLio
{
    /// <summary>
    /// Provides method extensions to the <see cref="IUriParameters"/> interface.
    /// </summary>
    public static class IUriParametersExtensions
    {
        /// <summary>
        ///  Returns a query string representation of all the parameters held in a parameter container.
        /// </summary>
        /// <param name="parameters">The parameter set.</param>
        /// <returns> Returns a query string representation of all the parameters held in a <paramref name="parameters"/>.</returns>
        public static string ToQueryString([NotNull] this IUriParameters parameters)
        {
            Requires.NotNull(parameters, nameof(parameters));
            // The text produced is whatever HttpUtilityEx builds from the current set of
            // parameters, including how values are encoded.
            return HttpUtilityEx.ToQueryString(parameters.GetParameters());
        } // ToQueryString
    } // IUriParametersExtensions
} // namespace SolteLio
