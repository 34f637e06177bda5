/*
 * Checks that the message room view model, once its view opens, sends entered text to the room it
 * gets from OpenMyRoom, and that event batches the room pushes become entries in its history. The
 * fake room records the names of the members called on it and keeps the text given to
 * QueueMessage.
 */
namespace SolteLio.Tests.SafeZoneApp
{
	using System;
	using System.Collections.Generic;
	using System.Reactive.Subjects;
	using SolteLio.Applications.SafeZoneApp.Screens.Messages;
	using SolteLio.Applications.SafeZoneApp.Services;
	using SolteLio.Applications.Services;
	using SolteLio.SafeZone.Messages.Application;
	using SolteLio.SafeZone.Messages.Protocol;
	using SolteLio.Threading;
	using Xunit;

	[Collection("Dispatchers.Main")]
	public class MessageRoomViewModelTests
	{
		[Fact]
		public void EnteredTextGoesToTheRoomAndReceivedMessagesShowInTheHistory()
		{
			// The view model takes the room's events on the main thread; here that is the test's own.
			SynchronizationContexts.Main = new DispatcherSynchronizationContext(new TestSupport.InlineDispatcher());
			// Returned for EventsAdded, so the test can push event batches into the view model
			// after the view has opened.
			var added = new Subject<IEnumerable<ISafeZoneMessageEvent>>();
			// Set by the QueueMessage handler to its first argument; it stays null if the view
			// model never queues text.
			string sent = null;
			var (room, roomFake) = Fake<ISafeZoneMessageRoom>.Create(new Dictionary<string, Func<object[], object>>
			{
				["EventsAdded"] = _ => added,
				["SnapshotEvents"] = _ => Array.Empty<ISafeZoneMessageEvent>(),
				["ActiveParticipants"] = _ => Array.Empty<ISafeZoneMessageParticipant>(),
				["QueueMessage"] = a => sent = (string)a[0]
			}, true);
			var messages = Fake<IMessageService>.Deep(new Dictionary<string, Func<object[], object>> { ["OpenMyRoom"] = _ => room });
			var viewModel = new MessageRoomViewModel(new MessageRoomViewModelSettings(messages, Fake<SolteLio.Applications.Services.IAlertService>.Deep(), Fake<ISafeZoneAppI18nService>.Deep(),
				Fake<ISafeZoneAppImageService>.Deep(), Fake<ISafeZoneAppTelemetryService>.Deep(), Fake<ITelephonyService>.Deep(), Fake<IUserIdService>.Deep()));

			viewModel.OnViewOpened();
			viewModel.OnMessageEntered("help");
			// The fake's Calls list holds the names of the room members invoked so far, and
			// QueueJoin must be among them by now.
			Assert.Contains("QueueJoin", roomFake.Calls);
			Assert.Equal("help", sent);

			var ev = Fake<ISafeZoneMessageEvent>.Deep(new Dictionary<string, Func<object[], object>>
			{
				["Event"] = _ => new XSafeZoneMessageEvent { Message = new XSafeZoneMessage { Text = "on our way" } }
			});
			// One batch holding one event whose message text is "on our way". The snapshot is
			// empty, so Assert.Single needs exactly this one history entry.
			added.OnNext(new[] { ev });
			Assert.Equal("on our way", Assert.Single(viewModel.EventViewModels).Text);
		}
	}
}
