/*
 * Bundles nine services into one Settings object. The constructor takes each service and stores it
 * in a matching get-only property, so every reference is fixed once the object is built.
 */
using System.Collections.Immutable;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using PostSharp;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Adds no behaviour of its own beyond Settings. Its whole job is to hold the constructor's
    /// arguments and expose them as properties.
    /// </summary>
    public class IncapacityDetectionServiceSettings : Settings
    {
        /// <summary>
        /// Warning 612 (use of an obsolete member without a message) is switched off only around
        /// this signature. Every parameter is marked NotNull, so callers must supply all nine
        /// services.
        /// </summary>
        [Preserve]
#pragma warning disable 612
        public IncapacityDetectionServiceSettings([NotNull] ICheckInService checkInService,
                                                  [NotNull] IAlertDeviceService alertDeviceService,
                                                  [NotNull] ISettingsService settingsService,
                                                  [NotNull] IAlertService alertService,
                                                  [NotNull] IAlertSettingsService alertSettingsService,
                                                  [NotNull] IIncapacityDetectionFeaturesService incapacityDetectionFeaturesService,
                                                  [NotNull] IDeviceBasedIncapacityDetectionService deviceBasedIncapacityDetectionService,
                                                  [NotNull] IEventBrokerService eventBrokerService,
                                                  [NotNull] IIncapacityDetectionPlatformInformationService incapacityDetectionPlatformInformationService)
#pragma warning restore 612
        {
            // The body stores each argument as given and checks none of them for null. A null
            // passed despite the NotNull marks shows up only later, when a property is used.
            this.CheckInService = checkInService;
            this.AlertDeviceService = alertDeviceService;
            this.SettingsService = settingsService;
            this.AlertService = alertService;
            this.AlertSettingsService = alertSettingsService;
            this.IncapacityDetectionFeaturesService = incapacityDetectionFeaturesService;
            this.DeviceBasedIncapacityDetectionService = deviceBasedIncapacityDetectionService;
            this.EventBrokerService = eventBrokerService;
            this.IncapacityDetectionPlatformInformationService = incapacityDetectionPlatformInformationService;
        }

        /// <summary>
        /// This and the eight properties after it have no setter, so only the constructor assigns
        /// them.
        /// </summary>
        public ICheckInService CheckInService { get; }

        public IAlertDeviceService AlertDeviceService { get; }

        public ISettingsService SettingsService { get; }

        public IAlertService AlertService { get; }

        public IAlertSettingsService AlertSettingsService { get; }

        public IIncapacityDetectionFeaturesService IncapacityDetectionFeaturesService { get; }

        public IDeviceBasedIncapacityDetectionService DeviceBasedIncapacityDetectionService { get; }

        public IEventBrokerService EventBrokerService { get; }

        public IIncapacityDetectionPlatformInformationService IncapacityDetectionPlatformInformationService { get; }
    }
}
