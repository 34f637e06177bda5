/*
 * Settings object holding one dependency, a battery statistics service; the property is get-only
 * and set only in the constructor, so it is fixed for the object's lifetime.
 */
using SolteLio.Applications.Services.Maps;
using SolteLio.Messaging.Storage;
using SolteLio.Positioning;
using SolteLio.Reactive;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    public class GeofenceServiceSettings : Settings
    {
        #region Constructor

        [PreserveAttribute]
        public GeofenceServiceSettings([NotNull] IBatteryStatisticsService batteryStatisticsService)
        {
            // Null is rejected before assignment, so BatteryStatisticsService never reads null.
            batteryStatisticsService.ValidateNotNull(nameof(batteryStatisticsService));

            BatteryStatisticsService = batteryStatisticsService;
        }

        #endregion

        #region Properties

        public IBatteryStatisticsService BatteryStatisticsService { get; }

        #endregion
    }
}
