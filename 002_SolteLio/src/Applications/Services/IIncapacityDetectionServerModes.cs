/*
 * Describes incapacity detection as an on/off flag plus a method value and a mode value. Unlike
 * the other interfaces here, it extends neither IService nor IObservablePropertyChanged.
 */
using SolteLio.SafeZone.AlertDevices;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IIncapacityDetectionServerModes
    {
	    bool IsEnabled { get; }
	    SafeZoneIncapacityDetectionMethod EnabledMethods { get; }
	    SafeZoneIncapacityDetectionMode EnabledModes { get; }
    }
}
