/*
 * Adapts a messaging channel to the ISafeZoneMessageClient interface, so callers can query, page,
 * upload files and watch connection state for SafeZone messaging through one object. The two
 * extension methods at the end wrap either an existing channel or a queryable (first placed inside
 * a new XChannel) in the private ChannelClient. ChannelClient sends reads as get queries and
 * actions as set queries, each addressed to the request's SafeZoneId. It posts files as streams to
 * relative HTTP paths and forwards fault and state members straight to the channel.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Xml.XPath;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Http;
using SolteLio.Messaging.Stanzas;
using SolteLio.Reflection;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.Threading.Tasks;
using Newtonsoft.Json;
using IXChannel = SolteLio.Messaging.Channels.IXChannel;

namespace SolteLio.SafeZone.Messages.Service
{
	public static class XChannelExtensions
	{
		/// <summary>
		/// The channel is the only state, so faults, connection state and every request belong to
		/// the wrapped channel.
		/// </summary>
		private class ChannelClient : ISafeZoneMessageClient, IFaultable
		{
			private readonly IXChannel _channel;

			public ChannelClient(IXChannel channel) => _channel = channel;

			public void OnFaulted([NotNull] Action<AggregateException> action) => _channel.OnFaulted(action);

			public bool IsFaulted => _channel.IsFaulted;

			/// <summary>
			/// Sends the request as a get query and casts the reply's RequestOrResponse back to the
			/// request's own type; a reply of any other type makes that cast throw.
			/// </summary>
			public Task<XSafeZoneMessageEvents> GetEventsAsync([NotNull] XSafeZoneMessageEvents request,
				AsyncOptions asyncOptions) =>
				_channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
					.ToResult(x => (XSafeZoneMessageEvents) x.RequestOrResponse);

			/// <summary>
			/// Paging is left to a pageable object that keeps both the request and the channel.
			/// </summary>
			public IPageable<XSafeZoneMessageEvent> GetEvents([NotNull] XSafeZoneMessageEvents request) =>
				new GetEventsPageable(request, _channel);

			public Task<XSafeZoneMessageParticipant> GetParticipantAsync([NotNull] XSafeZoneMessageParticipant request,
				AsyncOptions asyncOptions) =>
				_channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
					.ToResult(x => (XSafeZoneMessageParticipant) x.RequestOrResponse);

			public IPageable<XSafeZoneMessageParticipant> GetParticipants([NotNull] XSafeZoneMessageParticipants request) =>
				new GetParticipantsPageable(request, _channel);

			public Task<XSafeZoneMessageParticipants> GetParticipantsAsync([NotNull] XSafeZoneMessageParticipants request,
				AsyncOptions asyncOptions) =>
				_channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
					.ToResult(x => (XSafeZoneMessageParticipants) x.RequestOrResponse);

			public Task<XSafeZoneMessageRoom> GetRoomAsync([NotNull] XSafeZoneMessageRoom request, AsyncOptions asyncOptions) =>
				_channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
					.ToResult(x => (XSafeZoneMessageRoom) x.RequestOrResponse);

			/// <summary>
			/// Join and leave go out as set queries; the reply is not read, so the returned task
			/// only signals completion or failure.
			/// </summary>
			public Task JoinAsync([NotNull] XSafeZoneMessageJoin request, AsyncOptions asyncOptions) =>
				_channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);

			public Task LeaveAsync([NotNull] XSafeZoneMessageLeave request, AsyncOptions asyncOptions) =>
				_channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);

			/// <summary>
			/// The timestamp is written as ISO UTC and escaped so characters such as ':' and '+'
			/// survive in the query string. The caller's factory is handed to the channel, which
			/// opens the stream itself. The response is disposed right after
			/// ThrowHttpExceptionIfError checks it.
			/// </summary>
			public async Task SendFileAsync(XServerId safeZoneId, [NotNull] XStringId roomId,
				[NotNull] Func<Stream> streamFunction, [NotEmpty] string mediaType, DateTimeOffset timestamp,
				AsyncOptions<StreamProgress> asyncOptions)
			{
				using (var response = await _channel
					.PostStreamAsync(new Uri($"api/safezones/{safeZoneId}/messages/rooms/{roomId}/files?timestamp={Uri.EscapeDataString(timestamp.ToIsoUtcString())}",
							UriKind.Relative),
						streamFunction, mediaType,
						asyncOptions))
					response.ThrowHttpExceptionIfError();
			}

			/// <summary>
			/// Same upload as above, but the stream factory opens the file at
			/// localFileUri.LocalPath, so the URI must point to a local file.
			/// </summary>
			public async Task SendFileAsync(XServerId safeZoneId, [NotNull] XStringId roomId, [Absolute] Uri localFileUri,
				[NotEmpty] string mediaType, DateTimeOffset timestamp, AsyncOptions<StreamProgress> asyncOptions)
			{
				using (var response = await _channel
					.PostStreamAsync(new Uri($"api/safezones/{safeZoneId}/messages/rooms/{roomId}/files?timestamp={Uri.EscapeDataString(timestamp.ToIsoUtcString())}",
							UriKind.Relative), () => File.OpenRead(localFileUri.LocalPath), mediaType, asyncOptions))
					response.ThrowHttpExceptionIfError();
			}

			/// <summary>
			/// The default-room path uses "safezone" in the singular and carries no zone or room
			/// id.
			/// </summary>
			public async Task SendFileDefaultRoomAsync([NotNull] Func<Stream> streamFunction, [NotEmpty] string mediaType,
				DateTimeOffset timestamp, AsyncOptions<StreamProgress> asyncOptions)
			{
				using (var response = await _channel
					.PostStreamAsync(
						new Uri($"api/safezone/messages/rooms/default/files?timestamp={Uri.EscapeDataString(timestamp.ToIsoUtcString())}",
							UriKind.Relative), streamFunction, mediaType, asyncOptions))
					response.ThrowHttpExceptionIfError();
			}

			public async Task SendFileDefaultRoomAsync([Absolute] Uri localFileUri, [NotEmpty] string mediaType,
				DateTimeOffset timestamp,
				AsyncOptions<StreamProgress> asyncOptions)
			{
				using (var response = await _channel
					.PostStreamAsync(
						new Uri($"api/safezone/messages/rooms/default/files?timestamp={Uri.EscapeDataString(timestamp.ToIsoUtcString())}",
							UriKind.Relative), () => File.OpenRead(localFileUri.LocalPath), mediaType,
						asyncOptions))
					response.ThrowHttpExceptionIfError();
			}

			public Task SendMessageAsync([NotNull] XSafeZoneMessage request, AsyncOptions asyncOptions) =>
				_channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId),
					asyncOptions);

			/// <summary>
			/// Disposing the returned object ends the subscription to the channel's state changes.
			/// </summary>
			public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action) =>
				_channel.StateChanged.Subscribe(action);

			public Task TypingAsync([NotNull] XSafeZoneMessageTyping request, AsyncOptions asyncOptions) =>
				_channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId),
					asyncOptions);

			public Task ReadAsync([NotNull] XSafeZoneMessageRead request, AsyncOptions asyncOptions) =>
				_channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId),
					asyncOptions);

			public XChannelState ChannelState => _channel.State;
		}

		/// <summary>
		/// Each call builds a new XChannel around the queryable, so two calls give two separate
		/// channels with separate fault and state tracking.
		/// </summary>
		public static ISafeZoneMessageClient AsSafeZoneMessageClient(
			[NotNull] this IXQueryable queryable) =>
				new ChannelClient(new XChannel(queryable));

		/// <summary>
		/// Wraps the given channel directly, so this client shares faults and state with every
		/// other user of that channel.
		/// </summary>
		public static ISafeZoneMessageClient AsSafeZoneMessageClient(
			[NotNull] this IXChannel channel) =>
				new ChannelClient(channel);
	}
}
