/*
 * Extends IDiagnosticsService with location readings: an accuracy, a timestamp, four radio-enabled
 * flags and three LocationDiagnosticsQuality ratings.
 */
using System;

using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ILocationDiagnosticsService : IDiagnosticsService
    {
        /// <summary>
        /// The nullable readings and flags let an implementation report a value as absent instead
        /// of zero or false. The quality ratings are not nullable, so they always carry a value.
        /// </summary>
        Double? Accuracy { get; }
        LocationDiagnosticsQuality AccuracyQuality { get; }
        Boolean? IsBluetoothEnabled { get; }
        Boolean? IsCellularEnabled { get; }
        Boolean? IsGpsEnabled { get; }
        Boolean? IsWifiEnabled { get; }
        LocationDiagnosticsQuality Quality { get; }
        DateTimeOffset? Timestamp { get; }
        LocationDiagnosticsQuality TimestampQuality { get; }
    }
}
