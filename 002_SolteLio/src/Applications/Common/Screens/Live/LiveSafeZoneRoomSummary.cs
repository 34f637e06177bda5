/*
 * Wraps one message-room summary as an observable object. `SafeZoneId`, `Timestamp` and `RoomId`
 * read the current `_roomSummary` on every access. Replacing the summary through `RoomSummary`
 * raises one blanket change notice so that all three refresh together. Unlike the other live
 * items, it does not implement `ILiveItem`.
 */
using System;
using SolteLio.Applications.Services.Events;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.Security.Cryptography;
using SolteLio.Threading.Tasks;
using PostSharp;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Threading;
using Prism.Events;
using Prism.Navigation;

namespace SolteLio.Applications.Common.Screens.Live
{
		[CancelAsync]
		public partial class LiveSafeZoneRoomSummary : ObservablePropertyObject
		{
				/// <summary>
				/// Volatile, so a summary replaced by the setter is seen by readers on other
				/// threads.
				/// </summary>
				private volatile XSafeZoneMessageRoomSummary _roomSummary;

				#region Constructors


				public LiveSafeZoneRoomSummary( [NotNull] XSafeZoneMessageRoomSummary roomSummary )
				{
						_roomSummary = roomSummary;
				}

				#endregion

				#region Facade Properties

				public XServerId SafeZoneId => _roomSummary.SafeZoneId;

				public DateTimeOffset? Timestamp => _roomSummary.Timestamp;

				/// <summary>
				/// Exposes the summary's own `Id` under the room-oriented name.
				/// </summary>
				public XStringId RoomId => _roomSummary.Id;

				public XSafeZoneMessageRoomSummary RoomSummary
				{
						get => _roomSummary;
						set
						{
								_roomSummary = value;

								// All facade properties read `_roomSummary`, so a single notice
								// covers them.
								OnPropertiesChanged();
						}
				}

				#endregion
		}
}
