/*
 * Holds what the check-in notification service is built with: the check-in, config, localisation,
 * foreground and UI-suppression services, which are fixed by the constructor. It also holds a
 * settable check-in timeout that defaults to 20 seconds.
 */
using System;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.Annotations;
using SolteLio.Messaging.Identity;
using SolteLio.Reactive;
using SolteLio.Reactive.Threading;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.Serialization;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Validation;
using ReactiveProperty = SolteLio.Reactive.Property;

namespace SolteLio.Applications.Services;

[CancelAsync]
public class CheckInNotificationServiceSettings : Settings
{
    #region Constructors and Destructor
    [Preserve]
    public CheckInNotificationServiceSettings([NotNull] ICheckInService checkInService, [NotNull] ICheckInConfigService configService, [NotNull] ICheckInNotificationI18nService i18nService, [NotNull] IForegroundService foregroundService, [NotNull] IUISuppressionService uiSuppressionService)
    {
        this.CheckInService = checkInService;
        this.ConfigService = configService;
        this.I18nService = i18nService;
        this.ForegroundService = foregroundService;
        this.UISuppressionService = uiSuppressionService;
    }
    #endregion

    #region Properties
    public ICheckInService CheckInService { get; }

    /// <summary>
    /// Validation requires a strictly positive timeout, so zero or a negative value is rejected.
    /// </summary>
    [GreaterThanTimeSpanZero]
    public TimeSpan CheckInTimeout
    {
        get { return _checkInTimeout; }
        set { _checkInTimeout = value; }
    }

    public ICheckInConfigService ConfigService { get; }

    public IForegroundService ForegroundService { get; }

    public ICheckInNotificationI18nService I18nService { get; }

    public IUISuppressionService UISuppressionService { get; }
    #endregion

    #region Fields
    /// <summary>
    /// This is the default unless the timeout is set after construction.
    /// </summary>
    private TimeSpan _checkInTimeout = TimeSpan.FromSeconds(20);
    #endregion
}
