/*
 * Implements the client's user operations by turning each typed request into a get query on the
 * shared _channel and converting the reply back to that same type. Each async method casts the
 * request to an XElement and wraps it with XBuilderExtensions.GetRequest. It then sends it through
 * QueryAsync with the caller's AsyncOptions and casts the reply's RequestOrResponse to the
 * request's type. GetUsers instead hands the request and channel to a pageable object.
 */
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Service
{
    public static partial class XChannelExtensions
    {
        private partial class ChannelClient : ISafeZoneUserClient, IFaultable
        {
            public Task<XSafeZoneUserId> GetIdAsync([NotNull] XSafeZoneUserId request, AsyncOptions asyncOptions)
            {
                // Passes null as the third argument of GetRequest, as GetTokenAsync does, whereas
                // the form, template, stats, user and users queries pass request.SafeZoneId there.
                return _channel.QueryAsync(SolteLio.Messaging.Stanzas.XBuilderExtensions.GetRequest(XFragment<XQuery>.Build, (XElement)request, null, null), asyncOptions).ToResult(x => (XSafeZoneUserId)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserForm> GetFormAsync([NotNull] XSafeZoneUserForm request, AsyncOptions asyncOptions)
            {
                // Reads the reply's RequestOrResponse back as the type that was sent, so
                // XSafeZoneUserForm serves as both the query and the result.
                return _channel.QueryAsync(SolteLio.Messaging.Stanzas.XBuilderExtensions.GetRequest(XFragment<XQuery>.Build, (XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneUserForm)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserTemplate> GetTemplateAsync([NotNull] XSafeZoneUserTemplate request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(SolteLio.Messaging.Stanzas.XBuilderExtensions.GetRequest(XFragment<XQuery>.Build, (XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneUserTemplate)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserStats> GetStatsAsync([NotNull] XSafeZoneUserStats request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(SolteLio.Messaging.Stanzas.XBuilderExtensions.GetRequest(XFragment<XQuery>.Build, (XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneUserStats)x.RequestOrResponse);
            }

            public Task<XSafeZoneUserToken> GetTokenAsync([NotNull] XSafeZoneUserToken request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(SolteLio.Messaging.Stanzas.XBuilderExtensions.GetRequest(XFragment<XQuery>.Build, (XElement)request, null, null), asyncOptions).ToResult(x => (XSafeZoneUserToken)x.RequestOrResponse);
            }

            public Task<XSafeZoneUser> GetUserAsync([NotNull] XSafeZoneUser request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(SolteLio.Messaging.Stanzas.XBuilderExtensions.GetRequest(XFragment<XQuery>.Build, (XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneUser)x.RequestOrResponse);
            }

            public Task<XSafeZoneUsers> GetUsersAsync([NotNull] XSafeZoneUsers request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(SolteLio.Messaging.Stanzas.XBuilderExtensions.GetRequest(XFragment<XQuery>.Build, (XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneUsers)x.RequestOrResponse);
            }
            
            /// <summary>
            /// Unlike GetUsersAsync, this method does not call QueryAsync itself; it only builds a
            /// GetUsersPageable that holds the request and channel, leaving any querying to that
            /// object.
            /// </summary>
            public IPageable<XSafeZoneUser> GetUsers([NotNull] XSafeZoneUsers request)
            {
                return new GetUsersPageable(request, _channel);
            }
        }
    }
}
