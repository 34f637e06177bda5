/*
 * Service contract that hands out a single ISafeZoneAlertClient through a read-only property,
 * together with IService and IObservablePropertyChanged.
 */
using System.Runtime;
using SolteLio.Applications.Add_Properties;
using SolteLio.Galraria;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Alerts;
using SolteLio.SafeZone.Alerts.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Value;
using MutableProperties = SolteLio.Reactive.Properties;

namespace SolteLio.Applications.Services {
    #region Types

    [CancelAsync]
    public interface IAlertClientService : IService, IObservablePropertyChanged {

        /// <summary>
        /// There is no setter, so callers cannot replace the client. The contract does not say
        /// whether the client may be null.
        /// </summary>
        ISafeZoneAlertClient AlertClient { get; }

    }

    #endregion

}
