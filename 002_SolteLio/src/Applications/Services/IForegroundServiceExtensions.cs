#region

using System.Threading.Tasks;

using SolteLio.Diagnostics;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Threading.Tasks;
using SolteLio.Threading.Tasks;

#endregion

namespace SolteLio.Applications.Services;

/// <summary>
///     Extensions to the <see cref="IForegroundService" /> interface.
/// </summary>
[CancelAsync]
public static class IForegroundServiceExtensions
{
    /// <summary>
    ///     Asynchronously waits until the application process is described as being in
    ///     its foreground state.
    /// </summary>
    /// <param name="service">
    ///     The <see cref="IForegroundService" /> implementation; cannot be null.
    /// </param>
    /// <param name="asyncOptions">
    ///     <see cref="AsyncOptions" /> that optionally specify differing options.
    /// </param>
    /// <returns>
    ///     A <see cref="Task" /> that returns <see langword="void" /> and produces no side-effects.
    /// </returns>
    public static Task WaitForForegroundAsync(
        [NotNull] this IForegroundService service,
        [CancelAsync] AsyncOptions asyncOptions = null)
    {
        // Watches IsForeground and completes on the next value equal to true. asyncOptions is
        // passed through to the wait; callers may leave it out, as the CancelAsync aspect allows.
        return service.ToObservable(x => x.IsForeground, true)
            .When(true).NextAsync(asyncOptions ?? AsyncOptions.None);
    }

    /// <summary>
    ///     Asynchronously waits until the application process is described as being in
    ///     its background state.
    /// </summary>
    /// <param name="service">
    ///     The <see cref="IForegroundService" /> implementation; cannot be null.
    /// </param>
    /// <param name="asyncOptions">
    ///     <see cref="AsyncOptions" /> that optionally specify differing options.
    /// </param>
    /// <returns>
    ///     A <see cref="Task" /> that returns <see langword="void" /> and produces no side-effects.
    /// </returns>
    public static Task WaitForBackgroundAsync(
        [NotNull] this IForegroundService service,
        [CancelAsync] AsyncOptions asyncOptions = null)
    {
        // The same stream as WaitForForegroundAsync, waiting for false instead. The two methods
        // differ only in the value given to When.
        return service.ToObservable(x => x.IsForeground, true)
            .When(false).NextAsync(asyncOptions ?? AsyncOptions.None);
    }
}
