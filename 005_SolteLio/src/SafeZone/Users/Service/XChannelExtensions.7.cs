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
            /// Each account request goes out as one set query addressed by the request's own
            /// SafeZoneId, with the sender left null; reset-password and the e-mail verification
            /// requests carry no SafeZoneId and go unaddressed. A failed query faults the task.
            /// </summary>
            public Task ChangeEmailAsync([NotNull] XSafeZoneUserChangeEmail request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId, null), asyncOptions);

            public Task ResetPasswordAsync([NotNull] XSafeZoneUserResetPassword request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);

            public Task VerifyAsync([NotNull] XSafeZoneUserVerify request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId, null), asyncOptions);

            public Task VerifyEmailAsync([NotNull] XSafeZoneUserVerifyEmail request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);

            public Task SendVerifyEmailAsync([NotNull] XSafeZoneUserSendVerifyEmail request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);

            public Task UnprotectAsync([NotNull] XSafeZoneUserUnprotect request, AsyncOptions asyncOptions) => _channel
                .QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId, null), asyncOptions);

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
                await PutPhotoCommonAsync(streamFunction, mediaType, asyncOptions);
            }

            /// <summary>
            /// This is only the state at the moment of reading. Use SubscribeChannelState to follow
            /// changes.
            /// </summary>
            public XChannelState ChannelState => _channel.State;

            /// <summary>
            /// Disposing the returned handle ends the subscription. The action runs on whatever
            /// thread StateChanged raises on.
            /// </summary>
            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action) =>
                _channel.StateChanged.Subscribe(action);
        }
    }
}
