/*
 * Links the check-in state to the alert service. When a check-in escalates, it builds alert
 * settings from the check-in and activates an alert, unless an alert is already active. When a
 * check-in that escalated becomes checked in or empty again, it cancels the alert. An
 * AlertCanceled event from the broker clears the flag and checks out a check-in that is still
 * escalated. The _escalated flag is the state shared between these two paths.
 */
using SolteLio.SafeZone.Alerts.Application;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.SafeZone.Entities;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Validation;
using SolteLio.Applications.Services.Events;

namespace SolteLio.Applications.Services;

[CancelAsync]
public class CheckInAlertServiceSettings : Settings
{
    #region Constructors and Destructor
    [Preserve]
    public CheckInAlertServiceSettings([NotNull] ICheckInService checkInService, [NotNull] IAlertService alertService, [NotNull] IAlertSettingsService alertSettingsService, [NotNull] ISafeZoneService safeZoneService, [NotNull] IEventBrokerService eventBrokerService)
    {
        this.CheckInService = checkInService;
        this.AlertService = alertService;
        this.AlertSettingsService = alertSettingsService;
        this.SafeZoneService = safeZoneService;
        this.EventBrokerService = eventBrokerService;
    }
    #endregion

    #region Properties
    public IAlertService AlertService { get; }

    public IAlertSettingsService AlertSettingsService { get; }

    public ICheckInService CheckInService { get; }

    public ISafeZoneService SafeZoneService { get; }

    public IEventBrokerService EventBrokerService { get; }
    #endregion
}

[CancelAsync]
public class CheckInAlertService : Service, ICheckInAlertService
{
    #region Constructors and Destructor
    [Preserve]
    public CheckInAlertService([NotNull] CheckInAlertServiceSettings settings)
    {
        _settings = settings.AsSealed();

        this.Bind(_settings.CheckInService, x => nameof(x.State), x => x.State, OnStateChanged);

        this.Listen<AlertCanceled>(settings.EventBrokerService.EventBroker, () =>
        {
            _escalated = false;
            // An alert canceled elsewhere while the check-in is still escalated also ends the
            // check-in.
            if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.Escalated))
            {
                _settings.CheckInService.CheckOut(true);
            }
        });
    }
    #endregion

    #region Properties
    #endregion

    #region Fields
    private readonly CheckInAlertServiceSettings _settings;
    /// <summary>
    /// Set by escalation and cleared once an alert is canceled. This keeps the service from canceling an alert it
    /// had no part in.
    /// </summary>
    private bool _escalated;
    #endregion

    #region Methods
    private void OnStateChanged(SafeZoneCheckInState state)
    {
        if (state.HasFlag(SafeZoneCheckInState.Escalated))
        {
            // The flag is set before the alert state check, so it is set even when an alert was
            // already active.
            _escalated = true;

            // Any existing alert state blocks a new activation, so repeated escalation updates do
            // not start a second alert.
            if (_settings.AlertService.AlertState != SafeZoneAlertState.None)
            {
                return;
            }
            
            // The settings carry the check-in's escalation id, a fixed reason key and the user's
            // note.
            _settings.AlertService.AlertSettings = _settings.AlertSettingsService.CreateForEscalatedCheckIn(_settings.CheckInService.EscalateId, "checkin-expired", _settings.CheckInService.UserNote);
            _settings.AlertService.Activate();
        }
        else if (_escalated)
        {
            // Other states after escalation leave the alert running; only checking in again or
            // clearing the check-in cancels it.
            if (state.HasFlag(SafeZoneCheckInState.CheckedIn) || state == SafeZoneCheckInState.None)
            {
                _escalated = false;
                _settings.AlertService.Cancel();
            }
        }
    }
    #endregion
}
