/*
 * Sends each queued telemetry event name to App Center Analytics through the base class's
 * LogEventAsync hook. The event carries no properties, and the returned task is already complete
 * because tracking is not awaited.
 */
using SolteLio.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    [CancelAsync]
    public class AppCenterSafeZoneAppTelemetryService : SafeZoneAppTelemetryService
    {
        [Preserve]
        public AppCenterSafeZoneAppTelemetryService()
        {
        }

        [CancelAsync]
        protected override Task LogEventAsync(string eventName, AsyncOptions asyncOptions = null)
        {
            // default(IDictionary<string, string>) is null, so the event is tracked by name alone.
            Analytics.TrackEvent(eventName, default(IDictionary<string, string>));

            return Task.CompletedTask;
        }
    }
}
