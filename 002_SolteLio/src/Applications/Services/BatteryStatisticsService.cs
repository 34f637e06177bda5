/*
 * Keeps one running battery statistics record for the current session and updates it from power
 * readings, context activations and detected suspensions. The constructor seeds the record with
 * software and hardware details and the current plug and charge readings. It then subscribes to
 * power-service changes and starts a one-second suspension check and a fifteen-minute log timer.
 * Every change goes through ApplyEvent under the SyncRoot lock, which first records any suspension
 * gap. Readers get a clone of the record, and a reset swaps in a freshly seeded one.
 */
using System;
using System.Collections.Generic;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.Battery;
using SolteLio.Messaging;
using SolteLio.Models;
using SolteLio.Reactive.Data;
using SolteLio.Serialization;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Utilities.Security;
using SolteLio.Validation;

namespace SolteLio.Applications.Services;

[CancelAsync]
public class BatteryStatisticsServiceSettings : Settings
{
    #region Constructors and Destructor
    [Preserve]
    public BatteryStatisticsServiceSettings([NotNull] IPowerService powerService, [NotNull] ISoftwareInfoService softwareInfoService)
    {
        this.PowerService = powerService;
        this.SoftwareInfoService = softwareInfoService;
    }
    #endregion

    #region Properties
    public IPowerService PowerService { get; }

    public ISoftwareInfoService SoftwareInfoService { get; }
    #endregion
}

[CancelAsync]
public class BatteryStatisticsService : Service, IBatteryStatisticsService
{
    #region Static Fields
    /// <summary>
    /// Period of the verbose log write, which logs a clone of the session record.
    /// </summary>
    private static readonly TimeSpan LogInterval = TimeSpan.FromMinutes(15);
    /// <summary>
    /// The suspension check runs this often, so a gap between checks much longer than this means
    /// the process was not running.
    /// </summary>
    private static readonly TimeSpan SuspendCheckInterval = TimeSpan.FromSeconds(1);
    /// <summary>
    /// A gap above this is recorded as a suspension: ticks at 10:00:00 and 10:00:08 give 8s &gt;
    /// 5s, so a SuspendedEvent of 8s is applied; a 3s gap is ignored.
    /// </summary>
    private static readonly TimeSpan SuspendCheckThreshold = TimeSpan.FromSeconds(5);
    #endregion

    #region Static Methods
    /// <summary>
    /// Builds a fresh record with identity fields copied from the software info, then applies the
    /// current readings through the same event types used for live changes.
    /// </summary>
    private static BatteryStatistics CreateInitialStatistics(ISoftwareInfoService softwareInfoService, IPowerService powerService)
    {
        var initalStatistics = new BatteryStatistics
        {
            Hardware = softwareInfoService.Hardware,
            OperatingSystem = softwareInfoService.OperatingSystem,
            OperatingSystemVersion = softwareInfoService.OperatingSystemVersion,
            Software = softwareInfoService.Software,
            SoftwareVersion = softwareInfoService.SoftwareVersion
        };

        new PluggedInEvent(powerService.IsPluggedIn).Apply(initalStatistics);
        new BatteryPercentEvent(powerService.BatteryPercent).Apply(initalStatistics);

        return initalStatistics;
    }
    #endregion

    #region Constructors and Destructor
    [Preserve]
    public BatteryStatisticsService([NotNull] BatteryStatisticsServiceSettings settings)
    {
        _settings = settings.AsSealed();

        _sessionStatistics = CreateInitialStatistics(settings.SoftwareInfoService, settings.PowerService);

        // Later IsPluggedIn and BatteryPercent changes each become an event applied under the
        // lock.
        this.Bind(settings.PowerService, x => nameof(x.IsPluggedIn), x => x.IsPluggedIn, ApplyIsPluggedInEvent);
        this.Bind(settings.PowerService, x => nameof(x.BatteryPercent), x => x.BatteryPercent, ApplyBatteryPercentEvent);

        // Both timers first fire after one full interval, so there is no log entry at startup.
        Timer(ApplySuspendedEventIfRequired, SuspendCheckInterval, SuspendCheckInterval);
        Timer(WriteLog, LogInterval, LogInterval);
    }
    #endregion

    #region Properties
    #endregion

    #region Fields
    private readonly Dictionary<string, InterlockedInt32> _contextCounters = new();
    private readonly BatteryStatisticsServiceSettings _settings;

    private TimePoint _lastSuspendCheck = TimePoint.Now;
    private BatteryStatistics _sessionStatistics;
    #endregion

    #region Methods
    /// <summary>
    /// Activations are counted per key, so nesting works: two activations of "map" give counts 1
    /// and 2, and disposing one then applies a deactivation with count 1.
    /// </summary>
    public IDisposable ActivateContext([NotEmpty] string key)
    {
        ApplyActivateEvent(key);

        return Disposable.Delegate(() => ApplyDeactivateEvent(key));
    }
    private void ApplyActivateEvent(string key)
    {
        lock (SyncRoot.CheckLock())
        {
            // The counter is created on the first use of a key, and the value Increment returns is
            // stored in the event.
            ApplyEvent(new ActivationEvent(key, _contextCounters.GetOrAdd(key, _ => new()).Increment()));
        }
    }
    private void ApplyBatteryPercentEvent(double? batteryPercent)
    {
        lock (SyncRoot.CheckLock())
        {
            ApplyEvent(new BatteryPercentEvent(batteryPercent));
        }
    }
    private void ApplyDeactivateEvent(string key)
    {
        lock (SyncRoot.CheckLock())
        {
            // Counters are never removed from the dictionary, even at zero, so it keeps one entry
            // per key ever used.
            ApplyEvent(new ActivationEvent(key, _contextCounters.GetOrAdd(key, _ => new()).Decrement()));
        }
    }
    private void ApplyEvent(BatteryStatisticsEvent eventLog)
    {
        // Checking for a suspension first records any gap ahead of the event that ends it. The
        // lock taken inside is re-entrant, so calling it while the caller already holds the lock
        // is fine.
        ApplySuspendedEventIfRequired(eventLog.Time);
        eventLog.Apply(_sessionStatistics);
    }
    private void ApplyIsPluggedInEvent(bool? isPluggedIn)
    {
        lock (SyncRoot.CheckLock())
        {
            ApplyEvent(new PluggedInEvent(isPluggedIn));
        }
    }
    private void ApplySuspendedEventIfRequired()
    {
        ApplySuspendedEventIfRequired(TimePoint.Now);
    }
    private void ApplySuspendedEventIfRequired(TimePoint time)
    {
        lock (SyncRoot.CheckLock())
        {
            // If the time is at or before the last check, the gap is not positive and nothing is
            // recorded.
            if (time - _lastSuspendCheck > SuspendCheckThreshold)
            {
                new SuspendedEvent(time, time - _lastSuspendCheck).Apply(_sessionStatistics);
            }

            // The check time moves forward on every call, even without a suspension, so gaps are
            // measured from the latest event or timer tick.
            _lastSuspendCheck = time;
        }
    }

    public BatteryStatistics GetSessionStatistics()
    {
        lock (SyncRoot.CheckLock())
        {
            return _sessionStatistics.Clone();
        }
    }
    public void ResetSessionStatistics()
    {
        lock (SyncRoot.CheckLock())
        {
            // Only the record is replaced; the activation counters and the last check time carry
            // over into the new session.
            _sessionStatistics = CreateInitialStatistics(_settings.SoftwareInfoService, _settings.PowerService);
        }
    }

    private void WriteLog()
    {
        // Gets a clone under the lock, so formatting the log text happens outside it.
        var log = this.GetSessionStatistics();

        Tracer.For(this).Verbose($"Battery statistics for session: {log}");
    }
    #endregion
}
