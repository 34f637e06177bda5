/*
 * Reports a read-only SafeZoneIncapacityDetectionMethod named PlatformFlag and a profile name
 * string. PlatformFlag has the same type as IIncapacityDetectionServerModes.EnabledMethods, so the
 * two can be compared directly.
 */
using System;

using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IIncapacityDetectionPlatformInformationService : IService, IObservablePropertyChanged
    {
        SafeZoneIncapacityDetectionMethod PlatformFlag { get; }
        String IncapacityDetectionProfileName { get; }
    }
}
