/*
 * Exposes the process-wide default UI event broker through IEventBrokerService; each read returns
 * UI.EventBroker.Default.
 */
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    public class EventBrokerService : Service, IEventBrokerService
    {
        #region Constructor

        [PreserveAttribute]
        public EventBrokerService()
        {
        }

        #endregion

        #region Properties

        public IEventBroker EventBroker => UI.EventBroker.Default;

        #endregion
    }
}
