/*
 * Carries user-account requests for a safe zone over the shared _channel. Each request method
 * wraps its request object as a query aimed at the request's SafeZoneId. It attaches
 * asyncOptions.FaultFunction through OnFault and hands back a Task, so callers only see completion
 * or failure, never a reply value. Photo uploads pass a stream factory to PutPhotoAsync or
 * PutPhotoCommonAsync. The channel's state can be read directly or followed through a
 * subscription.
 */
using System;
using System.IO;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.IO;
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
            /// All six request methods share this shape and differ only in the request type.
            /// SetRequest gets the request object, the zone id taken from that same request, and
            /// null as its third argument. ToTask turns the query result into a Task that callers
            /// can await.
            /// </summary>
            public Task ChangeEmailAsync([NotNull] XSafeZoneUserChangeEmail request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId, null), asyncOptions)
                .OnFault(asyncOptions.FaultFunction)
                .ToTask();

            public Task ResetPasswordAsync([NotNull] XSafeZoneUserResetPassword request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId, null), asyncOptions)
                .OnFault(asyncOptions.FaultFunction)
                .ToTask();

            public Task VerifyAsync([NotNull] XSafeZoneUserVerify request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId, null), asyncOptions)
                .OnFault(asyncOptions.FaultFunction)
                .ToTask();

            public Task VerifyEmailAsync([NotNull] XSafeZoneUserVerifyEmail request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId, null), asyncOptions)
                .OnFault(asyncOptions.FaultFunction)
                .ToTask();

            public Task SendVerifyEmailAsync([NotNull] XSafeZoneUserSendVerifyEmail request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId, null), asyncOptions)
                .OnFault(asyncOptions.FaultFunction)
                .ToTask();

            public Task UnprotectAsync([NotNull] XSafeZoneUserUnprotect request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId, null), asyncOptions)
                .OnFault(asyncOptions.FaultFunction)
                .ToTask();

            /// <summary>
            /// The photo is sent by PutPhotoAsync, a PUT of the stream to the given zone's user
            /// photo address. The stream comes from a factory, so the channel decides when it is
            /// opened. Progress is reported through asyncOptions.
            /// </summary>
            public async Task UpdateUserPhotoAsync(
                [NotNull] XServerId safeZoneId,
                [NotNull] Func<Stream> streamFunction,
                [NotEmpty] string mediaType,
                AsyncOptions<StreamProgress> asyncOptions)
            {
                // Awaiting keeps this an async method, so an exception thrown by PutPhotoAsync
                // reaches the caller as a faulted Task rather than a synchronous throw.
                await PutPhotoAsync(safeZoneId, streamFunction, mediaType, asyncOptions);
            }

            /// <summary>
            /// Same as UpdateUserPhotoAsync, but through PutPhotoCommonAsync, whose address carries
            /// no zone id, so the photo is not tied to any one zone.
            /// </summary>
            public async Task UpdateCommonUserPhotoAsync(
                [NotNull] Func<Stream> streamFunction,
                [NotEmpty] string mediaType,
                AsyncOptions<StreamProgress> asyncOptions)
            {
                // Awaited for the same reason as the zone-specific upload, so failures come back
                // through the returned Task.
                await PutPhotoCommonAsync(streamFunction, mediaType, asyncOptions);
            }

            /// <summary>
            /// Reads the channel's state at the moment of the call and does not track later
            /// changes.
            /// </summary>
            public XChannelState ChannelState => _channel.State;

            /// <summary>
            /// The action runs for each value StateChanged emits, and disposing the returned handle
            /// ends the subscription.
            /// </summary>
            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action) =>
                _channel.StateChanged.Subscribe(action);
        }
    }
}
