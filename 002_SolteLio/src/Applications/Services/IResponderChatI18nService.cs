/*
 * Supplies two localized responder chat header titles. It neither extends IService nor carries
 * CancelAsync.
 */
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    public interface IResponderChatI18nService {

        string ResponderChatHeaderChatTitle { get; }

        string ResponderChatHeaderReloadTitle { get; }
    }
}
