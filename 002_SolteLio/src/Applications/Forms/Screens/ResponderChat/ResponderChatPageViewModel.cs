/*
 * View model for the responder chat page, holding caller-assigned user, token, host, zone and
 * service references. Its one computed value reports whether a queued deep-link request asks to
 * open the responder chat. PostSharp attributes add property-change notification and async
 * cancellation.
 */
using SolteLio.Applications.Services;
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Model;
using System;
using System.Linq;

namespace SolteLio.Applications.Forms.Screens.ResponderChat
{
    [CancelAsync]
    [NotifyPropertyChanged]
    [CLSCompliant(false)]
    public class ResponderChatPageViewModel : ViewModel
    {
        #region Properties

        public XAccountId UserId { get; set; }
        public string Token { get; set; }
        public string HostName { get; set; }
        public XServerId SafeZoneId { get; set; }
        public string Title => "Chat";
        public string ReloadTitle => "Reload";
        public IResponderChatDeepLinkService DeepLinkService { get; set; }
        public IResponderChatStateService StateService { get; set; }

        /// <summary>
        /// The getter reads another object's queue, which PostSharp dependency analysis cannot
        /// follow; this attribute lets the property pass that analysis.
        /// </summary>
        [SafeForDependencyAnalysis]
        public bool WaitingToOpenResponderChat
        {
            get
            {
                // Without a live view model or a deep-link service, this returns false and the
                // queue is not read.
                if (IsAlive && DeepLinkService != null)
                {
                    // The request type must equal "OpenResponderChat" exactly, case included.
                    return DeepLinkService.RequestsInQueue.Any(x => x.Type == "OpenResponderChat");
                }

                return false;
            }
        }

        #endregion
    }
}
