/*
 * Sends user write operations for a safe zone over the shared `_channel`, one call per operation.
 * Each method wraps its request with `XFragment<XQuery>.Build.SetRequest` and returns the task
 * from `_channel.QueryAsync`, so callers await the channel's query and see its failures. No state
 * is kept between calls.
 */
using System.Threading.Tasks;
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
            /// <summary>
            /// The PostSharp `NotNull` contract rejects a null request before the body runs, so
            /// reading `request.SafeZoneId` cannot dereference null. The SAML, EULA, group, form
            /// and template calls all pass `SafeZoneId` as the second argument.
            /// </summary>
            public Task SamlAssociateAsync([NotNull]XSafeZoneUserSamlAssociate request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public Task SamlDissociateAsync([NotNull]XSafeZoneUserSamlDissociate request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public Task SetEulaAsync([NotNull]XSafeZoneUserEula request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public Task SetGroupAsync([NotNull]XSafeZoneUserGroup request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public Task SetFormAsync([NotNull]XSafeZoneUserForm request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public Task SetTemplateAsync([NotNull]XSafeZoneUserTemplate request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            /// <summary>
            /// Unlike the calls above, the profile request is built without a `SafeZoneId`
            /// argument.
            /// </summary>
            public Task SetProfileAsync([NotNull]XSafeZoneUserProfile request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request), asyncOptions);
            }

            /// <summary>
            /// The password change is also built from the request alone, with no `SafeZoneId`.
            /// </summary>
            public Task ChangePasswordAsync([NotNull]XSafeZoneUserChangePassword request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request), asyncOptions);
            }
        }
    }
}
