/*
 * Defines the alert service contract: string values for the alert modes, the states an alert can
 * be in, and an observable interface. Through that interface callers activate or cancel an alert,
 * read its state, call state and settings, and clear the last activation error.
 */
using System;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    #region Constants

    [CancelAsync]
    public static class AlertModes {

        #region Constants 

        public const string Alert = "alert";
        public const string Call = "call";
        /// <summary>
        /// Plain string constants; the values are lowercase words.
        /// </summary>
        public const string Emergency = "emergency";

        #endregion

    }

    #endregion

    #region Types

    [CancelAsync]
    public enum AlertServiceState {

        Inactive,
        Activating,
        Active,
        Canceling,
        Error

    }

    /// <summary>
    /// IObservablePropertyChanged lets callers watch State, AlertState and the other properties as
    /// they change.
    /// </summary>
    [CancelAsync]
    public interface IAlertService : IService, IObservablePropertyChanged {

        #region Public Properties 

        Exception ActivateError { get; }

        AlertSettings AlertSettings { get; set; }

        SolteLio.SafeZone.Alerts.Application.SafeZoneAlertState AlertState { get; }

        Telephony.CallState CallState { get; }

        AlertServiceState State { get; }

        #endregion

        #region Public Methods 

        void Activate();

        void Cancel();

        void ClearActivateError();

        #endregion

    }

    #endregion

}
