/*
 * Builds request fragments from plain arguments with XFragment<T>.Build and hands each one to the
 * matching ISafeZoneUserClient call. Every method builds one fragment and delegates, with no
 * shared state. The two user-list methods pass the pageable result through Limit(maxPageCount),
 * and the async methods forward AsyncOptions unchanged. PostSharp contract attributes check the
 * arguments before any body runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Service
{
  public static partial class ISafeZoneUserClientExtensions
  {
    /// <summary>
    /// Only the attributed parameters are checked, so search, hasInvite and both invite dates may
    /// be null and reach the fragment as given. maxPageCount must be above zero: 0 or -1 fails the
    /// contract before the client is called.
    /// </summary>
    public static IPageable<XSafeZoneUser> GetUsers([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId,
                                                    [NotNull] XTags tags, [NotNull] IEnumerable<string> statuses, string search,
                                                    bool? hasInvite, DateTimeOffset? inviteFrom, DateTimeOffset? inviteTo,
                                                    [GreaterThan(0)] int maxPageCount = 10)
    {
      return client.GetUsers(XFragment<XSafeZoneUsers>.Build.Get(safeZoneId, tags, statuses, search, hasInvite, inviteFrom, inviteTo)).Limit(maxPageCount);
    }

    public static IPageable<XSafeZoneUser> GetUsers([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId,
                                                    [NotEmpty] IEnumerable<XAccountId> userIds, [GreaterThan(0)] int maxPageCount = 10)
    {
      // The NotEmpty contract requires at least one user id. The ids replace the filter arguments
      // of the other overload, and the same Limit applies.
      return client.GetUsers(XFragment<XSafeZoneUsers>.Build.Get(safeZoneId, userIds)).Limit(maxPageCount);
    }

    public static Task<XSafeZoneUserStats> GetStatsAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId,
                                                         string timeZone, AsyncOptions asyncOptions)
    {
      // timeZone is not checked and is passed as given, null included.
      return client.GetStatsAsync(XFragment<XSafeZoneUserStats>.Build.Get(safeZoneId, timeZone), asyncOptions);
    }

    public static Task<XSafeZoneUserTemplate> GetTemplateAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId,
                                                               [NotNull] XStringId templateId, AsyncOptions asyncOptions)
    {
      return client.GetTemplateAsync(XFragment<XSafeZoneUserTemplate>.Build.Get(safeZoneId, templateId), asyncOptions);
    }

    public static Task<XSafeZoneUserToken> GetTokenAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId applicationId, AsyncOptions asyncOptions)
    {
      // Passes null for both trailing fragment arguments. It matches the deviceId overload called
      // with a null device.
      return client.GetTokenAsync(XFragment<XSafeZoneUserToken>.Build.Get(applicationId, null, null), asyncOptions);
    }

    public static Task<XSafeZoneUserToken> GetTokenAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId applicationId, string deviceId, AsyncOptions asyncOptions)
    {
      return client.GetTokenAsync(XFragment<XSafeZoneUserToken>.Build.Get(applicationId, deviceId, null), asyncOptions);
    }

    public static Task<XSafeZoneUserToken> GetTokenAsync([NotNull] this ISafeZoneUserClient client, [NotEmpty] string samlToken, [NotNull] XServerId applicationId,
                                                         string deviceId, AsyncOptions asyncOptions)
    {
      // Builds the fragment with GetSaml instead of Get. samlToken must be non-empty, while
      // deviceId may be null.
      return client.GetTokenAsync(XFragment<XSafeZoneUserToken>.Build.GetSaml(samlToken, applicationId, deviceId, null), asyncOptions);
    }

    public static Task<XSafeZoneUserToken> GetTokenAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId applicationId, string deviceId,
                                                         bool invalidate, AsyncOptions asyncOptions)
    {
      // Builds the same fragment as the deviceId overload and passes invalidate by name to
      // Build.Get.
      return client.GetTokenAsync(XFragment<XSafeZoneUserToken>.Build.Get(applicationId, deviceId, null, invalidate: invalidate), asyncOptions);
    }
  }
}
