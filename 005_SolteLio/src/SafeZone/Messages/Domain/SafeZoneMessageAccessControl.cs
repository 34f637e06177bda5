using SolteLio.ComponentModel;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.PublishSubscribe.Service;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Messages.Domain
{
  /// <summary>
  ///   Access control utilities for the SafeZone messaging service.
  /// </summary>
  public static class SafeZoneMessageAccessControl
  {
    /// <summary>
    ///   The name of the account representing the SafeZone message administrator role.
    /// </summary>
    public const string AdministratorRoleAccount = "safezone-message-administrator";

    /// <summary>
    ///   The name of the account representing the SafeZone message history role.
    /// </summary>
    public const string HistoryRoleAccount = "safezone-message-history";

    /// <summary>
    ///   Creates a new <see cref="XAccountId"/> instance that represents the administrator role for the specified SafeZone messaging
    ///   service.
    /// </summary>
    /// <param name="serviceId">
    ///   The ID of the service for which the SafeZone message administrator role is desired.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <returns>
    ///   The desired administrator role account ID.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    ///   The <paramref name="serviceId"/> argument is <c>null</c>.
    /// </exception>
    // ReSharper disable once MemberCanBePrivate.Global
    public static XAccountId CreateAdministratorRoleId([NotNull] XServerId serviceId)
    {
      // The role account lives on the given service's server, so each service gets its own
      // administrator account with the fixed local name.
      return serviceId.ToAccount(AdministratorRoleAccount);
    }

    /// <summary>
    ///   Creates a new <see cref="XAccountId"/> instance that represents the history role for the specified SafeZone messaging
    ///   service.
    /// </summary>
    /// <param name="serviceId">
    ///   The ID of the service for which the SafeZone message history role is desired.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <returns>
    ///   The desired history role account ID.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    ///   The <paramref name="serviceId"/> argument is <c>null</c>.
    /// </exception>
    // ReSharper disable once MemberCanBePrivate.Global
    public static XAccountId CreateHistoryRoleId([NotNull] XServerId serviceId)
    {
      // Same scheme as the administrator role: one history account per service, differing only in
      // the fixed account name.
      return serviceId.ToAccount(HistoryRoleAccount);
    }
  }
}
