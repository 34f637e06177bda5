/*
 * Registers a void navigation handler by wrapping it in one that always returns true after
 * running.
 */
using System;

namespace SolteLio.UI
{
    public static class IUINavigationExtensions
    {
        public static void OnNavigate<T>([NotNull] this IUINavigation navigation, [NotNull] Action<T> handler)
        {
            navigation.OnNavigate<T>(x =>
            {
                handler(x);
                return true;
            });
        }
    }
}
