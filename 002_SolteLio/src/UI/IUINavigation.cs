/*
 * Registers handlers per argument type and sends navigation arguments to them.
 */
using System;

namespace SolteLio.UI
{
    public interface IUINavigation
    {
        void OnNavigate<T>([NotNull] Func<T, bool> handler);

        void Navigate<T>(T args);
    }
}
