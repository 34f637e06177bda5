/*
 * Exposes a messaging channel as a SafeZone user client, so each user operation becomes one query
 * on that channel. Callers get the client through either extension method; the queryable overload
 * first wraps its argument in a new XChannel. Each operation builds a set or get query from the
 * request plus its SafeZoneId and passes the caller's AsyncOptions through. Operations that return
 * data cast the reply's RequestOrResponse to the expected type. Fault state is read from and
 * reported by the wrapped channel.
 */
using System;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Service
{
    public static partial class XChannelExtensions
    {
        /// <summary>
        /// Every call makes a new XChannel, so two clients built from one queryable do not share a
        /// channel.
        /// </summary>
        public static ISafeZoneUserClient AsSafeZoneUserClient([NotNull] this IXQueryable queryable)
        {
            return new ChannelClient(new XChannel(queryable));
        }

        public static ISafeZoneUserClient AsSafeZoneUserClient([NotNull] this IXChannel channel)
        {
            return new ChannelClient(channel);
        }

        private partial class ChannelClient : ISafeZoneUserClient, IFaultable
        {
            /// <summary>
            /// The only state; each member forwards to it.
            /// </summary>
            private readonly IXChannel _channel;

            public ChannelClient(IXChannel channel)
            {
                _channel = channel;
            }

            /// <summary>
            /// Handlers register on the channel itself, so they also see faults caused by other
            /// users of that channel.
            /// </summary>
            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                _channel.OnFaulted(action);
            }

            public bool IsFaulted
            {
                get { return _channel.IsFaulted; }
            }

            public System.Threading.Tasks.Task ApplyTemplateAsync([NotNull] XSafeZoneUserApplyTemplate request, AsyncOptions asyncOptions)
            {
                // SafeZoneId travels beside the request as a separate argument of the query
                // builder.
                return _channel.QueryAsync(
                        XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public System.Threading.Tasks.Task AcceptEulaAsync([NotNull] XSafeZoneUserEulaAccept request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(
                        XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            /// <summary>
            /// This is the only operation built with GetRequest; the others in this client use
            /// SetRequest.
            /// </summary>
            public System.Threading.Tasks.Task<XSafeZoneUserManageGroupsToken> DecodeManageGroupsTokenAsync([NotNull] XSafeZoneUserManageGroupsToken request, AsyncOptions asyncOptions)
            {
                // A null reply passes the cast as null; a reply of another type makes the task
                // fail with InvalidCastException.
                return _channel.QueryAsync(
                        XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneUserManageGroupsToken) x.RequestOrResponse);
            }

            public System.Threading.Tasks.Task<XSafeZoneUserCreate> CreateAsync([NotNull] XSafeZoneUserCreate request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(
                        XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneUserCreate) x.RequestOrResponse);
            }

            /// <summary>
            /// The query's reply is dropped; the task only signals completion or failure.
            /// </summary>
            public System.Threading.Tasks.Task DeleteAsync([NotNull] XSafeZoneUserDelete request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(
                        XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public System.Threading.Tasks.Task DeleteGroupAsync([NotNull] XSafeZoneUserDeleteGroup request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(
                        XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public System.Threading.Tasks.Task DeleteFormAsync([NotNull] XSafeZoneUserDeleteForm request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(
                        XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }
        }
    }
}
