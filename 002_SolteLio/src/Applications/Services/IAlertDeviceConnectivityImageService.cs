/*
 * Service contract exposing one read-only NImage, AlertDeviceNotifyIcon, together with IService
 * and IObservablePropertyChanged.
 */
namespace SolteLio.Applications.Services {

    using SolteLio.Drawing;
    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    [CancelAsync]
    public interface IAlertDeviceConnectivityImageService : IService, IObservablePropertyChanged {

        #region Public Properties 

        NImage AlertDeviceNotifyIcon { get; }

        #endregion

    }

}
