/*
 * Runs an action against a service and then awaits the next false value from an observable built
 * over the boolean property that the expression selects.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SolteLio.UI
{
    public static class IServiceExtensions
    {
        [Trace]
        // ReSharper disable once ExcessiveIndentation
        public static async Task ExecuteAsync<TService>(
            [NotNull] this TService service, Action<TService> action,
            [NotNull] Expression<Func<TService, bool>> expression, [CancelAsync] AsyncOptions asyncOptions)
            where TService : class, IService, IObservablePropertyChanged
        {
            action(service);
            // asyncOptions is passed only to this wait, so it governs the wait and not the action
            // that has already run.
            await service.ToObservable(expression, true).When(false).NextAsync(asyncOptions);
        }
    }
}
