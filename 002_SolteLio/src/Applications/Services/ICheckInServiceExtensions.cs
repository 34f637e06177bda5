#region


using SolteLio.Diagnostics;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Threading.Tasks;
using SolteLio.Threading.Tasks;

#endregion

namespace SolteLio.Applications.Services;

/// <summary>
///     Extension methods to the <see cref="ICheckInService" /> interface.
/// </summary>
[CancelAsync]
public static class ICheckInServiceExtensions
{
    /// <summary>
    ///     Checks in with the SafeZone server
    /// </summary>
    /// <param name="service">the check-in service instance</param>
    public static void CheckIn([NotNull] this ICheckInService service)
    {
        // Shorthand for the overload with a boolean flag, always passing false.
        service.CheckIn(false);
    }

    /// <summary>
    ///     Checks out with the SafeZone server
    /// </summary>
    /// <param name="service">the check-in service instance</param>
    public static void CheckOut([NotNull] this ICheckInService service)
    {
        // Shorthand for the overload with a boolean flag, always passing false.
        service.CheckOut(false);
    }
}
