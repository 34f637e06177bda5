/*
 * Service contract supplying five localised read-only strings for alert feedback. They are a
 * title, an open label and bodies for the acknowledged, awaiting-acknowledgement and failed
 * states.
 */
namespace SolteLio.Applications.Services {

    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    [CancelAsync]
    public interface IAlertFeedbackI18nService : IService, IObservablePropertyChanged {

        #region Public Properties 

        string AlertFeedbackAcknowledgedBody { get; }
        string AlertFeedbackAwaitingAcknowledgementBody { get; }
        string AlertFeedbackFailedBody { get; }
        string AlertFeedbackOpen { get; }
        string AlertFeedbackTitle { get; }

        #endregion

    }

}
