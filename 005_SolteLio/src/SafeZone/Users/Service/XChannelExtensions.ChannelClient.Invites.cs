/*
 * Sends user-management requests for a safe zone over the client's shared _channel. Each method
 * wraps its request with XQuery.Build.SetRequest, hands the result to _channel.QueryAsync and
 * returns that task to the caller. Most of them also pass the request's SafeZoneId to SetRequest,
 * but the two invalidate-tokens and single-invite calls do not.
 */
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using SolteLio.Threading;
using Serilog;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Diagnostics;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Tasks.Service;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Modules.Tasks.Protocol;

namespace SolteLio.SafeZone.Users.Service
{
  public static partial class XChannelExtensions
  {
    partial class ChannelClient : ISafeZoneUserClient, IFaultable
    {
      public Task InvalidateTokensAsync([NotNull] XSafeZoneUserInvalidateTokens request, AsyncOptions asyncOptions)
      {
        // The query's completion is passed through ToResult with a selector on RequestOrResponse,
        // unlike every other method here, which returns the raw query task.
        return _channel
          .QueryAsync(XQuery.Build.SetRequest(request), asyncOptions)
          .ToResult(static x => x.RequestOrResponse);
      }

      /// <summary>
      /// This bulk invite overload, like PurgeAsync, takes AsyncOptions typed with XTaskProgress,
      /// which it forwards unchanged to QueryAsync.
      /// </summary>
      public Task InviteAsync([NotNull] XSafeZoneUserInvites request, AsyncOptions<XTaskProgress> asyncOptions)
      {
        return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
      }

      /// <summary>
      /// This single-invite overload builds its query from the request alone, with no SafeZoneId
      /// argument.
      /// </summary>
      public Task InviteAsync([NotNull] XSafeZoneUserInvite request, AsyncOptions asyncOptions)
      {
        return _channel.QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);
      }

      public Task OptOutAsync([NotNull] XSafeZoneUserOptOut request, AsyncOptions asyncOptions)
      {
        return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
      }

      public Task ProtectAsync([NotNull] XSafeZoneUserProtect request, AsyncOptions asyncOptions)
      {
        return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
      }

      public Task PurgeAsync([NotNull] XSafeZoneUserPurge request, AsyncOptions<XTaskProgress> asyncOptions)
      {
        return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
      }

      public Task RestoreAsync([NotNull] XSafeZoneUserRestore request, AsyncOptions asyncOptions)
      {
        return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
      }

      public Task RevokeRoleAsync([NotNull] XSafeZoneUserRevokeRole request, AsyncOptions asyncOptions)
      {
        return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
      }
    }
  }
}
