/*
 * Declares read-only localized strings for check-in notifications: titles and messages for
 * automatic check-in and check-out, timeout and unavailable alerts, a background-location
 * requirement message, and button and launch-action labels.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICheckInNotificationI18nService : IService, IObservablePropertyChanged
	{
		/// <summary>
		/// Each alert view has a title and message pair, and the checked-in and checked-out
		/// automatic cases each have their own pair.
		/// </summary>
		string AutomaticCheckInCheckedInAlertViewMessage
		{
			get;
		}

		string AutomaticCheckInCheckedInAlertViewTitle
		{
			get;
		}

		string AutomaticCheckInCheckedOutAlertViewMessage
		{
			get;
		}

		string AutomaticCheckInCheckedOutAlertViewTitle
		{
			get;
		}

		string CheckInButtonOk
		{
			get;
		}

		string CheckInNotificationLaunchAction
		{
			get;
		}

		string CheckInRequiresBackgroundLocationMessage
		{
			get;
		}

		string CheckInTimeoutAlertViewMessage
		{
			get;
		}

		string CheckInTimeoutAlertViewTitle
		{
			get;
		}

		string CheckInUnavailableAlertViewMessage
		{
			get;
		}

		string CheckInUnavailableAlertViewTitle
		{
			get;
		}

		string NotificationCheckInButton
		{
			get;
		}
	}
}
