/*
 * Declares read-only localized strings for chat: alert events, participant names, typing
 * indicators, responder and user presence, room joins and leaves, and the start of history. Unlike
 * most services here, it extends neither IService nor IObservablePropertyChanged, so it offers no
 * property-change notifications of its own.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IChatI18nService
	{
		string ChatAlertAcknowledged
		{
			get;
		}

		string ChatAlertCanceled
		{
			get;
		}

		string ChatAlertRaised
		{
			get;
		}

		string ChatAlertResolved
		{
			get;
		}

		string ChatAlertRestored
		{
			get;
		}

		/// <summary>
		/// Separate name strings cover anonymous, self, purged and system participants.
		/// </summary>
		string ChatAnonymousParticipantName
		{
			get;
		}

		string ChatAreTypingMessage
		{
			get;
		}

		string ChatIsTypingMessage
		{
			get;
		}

		string ChatMeParticipantName
		{
			get;
		}

		string ChatParticipantSeparator
		{
			get;
		}

		string ChatPurgedParticipantName
		{
			get;
		}

		string ChatRespondersAvailable
		{
			get;
		}

		string ChatRespondersIdle
		{
			get;
		}

		string ChatRespondersOffline
		{
			get;
		}

		string ChatSomeoneJoinedTheRoom
		{
			get;
		}

		string ChatSomeoneLeftTheRoom
		{
			get;
		}

		string ChatStartOfHistory
		{
			get;
		}

		string ChatSystemParticipantName
		{
			get;
		}

		string ChatUserAvailable
		{
			get;
		}

		string ChatUserIdle
		{
			get;
		}

		string ChatUserOffline
		{
			get;
		}

		string ChatYourMessageUserName
		{
			get;
		}

		string ChatYouJoinedTheRoom
		{
			get;
		}

		string ChatYouLeftTheRoom
		{
			get;
		}
	}
}
