/*
 * Holds a single settable flag recording whether the responder chat page is active; other code
 * sets and reads it through IResponderChatStateService.
 */
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    [NotifyPropertyChanged]
    [CancelAsync]
    public class ResponderChatStateService : Service, IResponderChatStateService
    {
        public bool IsChatPageActive { get; set; }
    }
}
