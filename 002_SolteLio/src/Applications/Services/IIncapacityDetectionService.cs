/*
 * Exposes the connected alert device used for incapacity detection, together with a settable
 * SelectedMode.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IIncapacityDetectionService : IService, IObservablePropertyChanged
    {
        ISafeZoneAlertDevice ConnectedDeviceWithIncapacityDetection { get; }       
        /// <summary>
        /// A caller sets SelectedMode and then calls CommitSelectedMode or RollbackSelectedMode;
        /// what each call does with the pending value is left to the implementation.
        /// </summary>
        SafeZoneIncapacityDetectionMultiDeviceMode SelectedMode { get; set; }
        void CommitSelectedMode();
	    void RollbackSelectedMode();
    }
}
