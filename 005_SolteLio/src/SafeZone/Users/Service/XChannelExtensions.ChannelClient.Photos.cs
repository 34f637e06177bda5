/*
 * Uploads the caller's own photo by streaming it over the channel with an HTTP PUT, either to the
 * common self-photo path or to a path scoped to one safe zone. Both methods take their relative
 * URLs from SafeZoneUserApiUrls and turn an error response into an exception.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Http;
using SolteLio.Messaging.Stanzas;
using SolteLio.Reactive;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Users.Service
{
    // For any method, add PostSharp [Trace.LogInAndOut] attribute

    public static partial class XChannelExtensions
    {
        private partial class ChannelClient : ISafeZoneUserClient, IFaultable
        {
            public async Task PutPhotoCommonAsync(
                Func<Stream> streamFunction,
                string mediaType,
                AsyncOptions<StreamProgress> asyncOptions
            )
            {
                // Only the status matters here: an error response throws, and a successful
                // response is disposed at once by the empty using block.
                using (var _ = (await _channel.PutStreamAsync(SafeZoneUserApiUrls.PutPhotoCommon, streamFunction, mediaType, asyncOptions)).ThrowHttpExceptionIfError()) { }
            }

            public async Task PutPhotoAsync(
                XServerId safeZoneId,
                Func<Stream> streamFunction,
                string mediaType,
                AsyncOptions<StreamProgress> asyncOptions
            )
            {
                // Same flow as PutPhotoCommonAsync, except the PUT target embeds safeZoneId,
                // giving api/safezones/<safeZoneId>/user/photo.
                using (var _ = (await _channel.PutStreamAsync(SafeZoneUserApiUrls.PutPhoto(safeZoneId), streamFunction, mediaType, asyncOptions)).ThrowHttpExceptionIfError()) { }
            }
        }
    }
}
