/*
 * Generic As<T> for registration builders: after a null check it forwards typeof(T) to the
 * builder's own As and returns that call's result.
 */
using System;
using SolteLio.Threading.Tasks;

namespace SolteLio.UI.Container
{
    [CancelAsync]
    public static class IRegistrationBuilderExtensions
    {
        public static IRegistrationBuilder As<T>([NotNull] this IRegistrationBuilder builder)
        {
            if (builder == null)
            {
                throw new ArgumentNullException(nameof(builder));
            }

            return builder.As(typeof(T));
        }
    }
}
