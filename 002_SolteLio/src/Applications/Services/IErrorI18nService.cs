/*
 * Holds a title and message pair for each of five error alerts: invalid credentials, forbidden,
 * generic, not available and obsolete. It also holds one OK button label. All are read-only
 * strings.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IErrorI18nService : IService, IObservablePropertyChanged
    {
        string ErrorInvalidCredentialsAlertViewMessage { get; }
        string ErrorInvalidCredentialsAlertViewTitle { get; }
        string ErrorForbiddenAlertViewMessage { get; }
        string ErrorForbiddenAlertViewTitle { get; }
        string ErrorGenericAlertViewMessage { get; }
        string ErrorGenericAlertViewTitle { get; }
        string ErrorNotAvailableAlertViewMessage { get; }
        string ErrorNotAvailableAlertViewTitle { get; }
        string ErrorObsoleteAlertViewMessage { get; }
        string ErrorObsoleteAlertViewTitle { get; }
        /// <summary>
        /// One OK label is shared by every alert above, since no alert has its own button text.
        /// </summary>
        string ErrorOkButton { get; }
    }
}
