/*
 * Declares a service that builds AlertSettings for different alert sources: a named type, a
 * SafeZone alert device, an escalated check-in, responder duress, a watch and a location update.
 */
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IAlertSettingsService : IService, IObservablePropertyChanged
	{
		/// <summary>
		/// The PostSharp contract rejects a null or empty type before the call reaches the
		/// implementation.
		/// </summary>
		[Reentrant]
		AlertSettings Create([NotEmpty]string type);

		AlertSettings CreateForAlertDevice(ISafeZoneAlertDevice safeZoneAlertDevice);

		AlertSettings CreateForEscalatedCheckIn(XGuid? alertId, string trigger, string userNote);

		AlertSettings CreateForResponderDuress();

		/// <summary>
		/// Both methods take existing settings and return new settings, and both reject null input
		/// through their contract.
		/// </summary>
		[Reentrant]
		AlertSettings CreateForWatch([NotNull]AlertSettings settings);

		[Reentrant]
		AlertSettings UpdateForLocation([NotNull]AlertSettings settings);
	}
}
