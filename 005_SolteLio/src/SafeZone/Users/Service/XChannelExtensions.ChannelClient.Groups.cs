/*
 * Sends read-only queries over the shared `_channel` field, one method per kind of sign-up, EULA
 * and group record. Each method builds a get request from the request object, awaits the channel's
 * reply through `QueryAsync`, and casts the reply's `RequestOrResponse` back to the request's own
 * type. Four methods also pass the request's `SafeZoneId` to `GetRequest`; the sign-up and
 * EULA-list queries pass only the request.
 */
using System.Threading.Tasks;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Protocol.SignUp;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Service
{
    public static partial class XChannelExtensions
    {
        private partial class ChannelClient : ISafeZoneUserClient, IFaultable
        {
            /// <summary>
            /// The request object supplies the query's contents and fixes the reply type expected
            /// back; `GetSignUpInfoAsync` and `GetEulasAsync` follow this same no-zone-id shape.
            /// </summary>
            public Task<XSafeZoneUserSignUpInfos> GetSignUpInfosAsync([NotNull] XSafeZoneUserSignUpInfos request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XSafeZoneUserSignUpInfos)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserSignUpInfo> GetSignUpInfoAsync([NotNull] XSafeZoneUserSignUpInfo request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XSafeZoneUserSignUpInfo)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserEula> GetEulaAsync([NotNull] XSafeZoneUserEula request, AsyncOptions asyncOptions)
            {
                // Unlike the EULA-list query below, a single EULA is requested with its
                // `SafeZoneId` as an extra `GetRequest` argument.
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneUserEula)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserEulas> GetEulasAsync([NotNull] XSafeZoneUserEulas request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XSafeZoneUserEulas)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserGroup> GetGroupAsync([NotNull] XSafeZoneUserGroup request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneUserGroup)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserGroupMemberships> GetGroupMembershipsAsync([NotNull] XSafeZoneUserGroupMemberships request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneUserGroupMemberships)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserGroups> GetGroupsAsync([NotNull] XSafeZoneUserGroups request, AsyncOptions asyncOptions)
            {
                // Same pattern as the other group queries: the `SafeZoneId` goes into the request,
                // and the reply is cast to `XSafeZoneUserGroups`.
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneUserGroups)x.RequestOrResponse);
            }
        }
    }
}
