/*
 * Turns an exception from a failed operation into a localized title and message for an error alert
 * and then shows it; the OK button hides it again. Stanza error exceptions are mapped by their
 * error condition onto specific texts. Every other exception gets the generic texts. Null and
 * cancellation exceptions return early, so a cancelled operation produces no alert and any alert
 * already showing keeps its texts.
 */
using System;
using SolteLio.Applications.Services;
using SolteLio.UI;
using SolteLio.Applications.Common.Generated;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common
{
    [CancelAsync]
    public sealed class FailedOperationViewModel : ViewModel, IFailedOperationViewModel
    {
        #region Fields
        readonly IErrorI18nService _i18nService;

        string _messageText = default;
        bool _shouldDisplay = default;
        string _titleText = default;
        #endregion
        #region Constructor/Destructor
        public FailedOperationViewModel([NotNull]IErrorI18nService i18nService)
        {
            _i18nService = i18nService;
        }
        #endregion
        #region Properties
        #endregion
        #region Methods -- Public
        /// <summary>
        /// Conditions are tested in order and the first match wins; for example a
        /// ServiceUnavailable error fails the Aborted and Forbidden tests and lands on the obsolete
        /// texts.
        /// </summary>
        public void DisplayForException(Exception exception)
        {
            // The is-check also matches subclasses such as TaskCanceledException, so cancelled
            // tasks are ignored as well.
            if (exception == null || exception is OperationCanceledException)
            {
                return;
            }

            if (exception is XStanzaErrorException xseex)
            {
                if (xseex.StanzaError.ConditionEquals(XStanzaErrors.Aborted))
                {
                    // An Aborted condition is reported with the invalid-credentials texts rather
                    // than with an abort message.
                    TitleText = _i18nService.ErrorInvalidCredentialsAlertViewTitle;
                    MessageText = _i18nService.ErrorInvalidCredentialsAlertViewMessage;
                }
                else if (xseex.StanzaError.ConditionEquals(XStanzaErrors.Forbidden))
                {
                    TitleText = _i18nService.ErrorForbiddenAlertViewTitle;
                    MessageText = _i18nService.ErrorForbiddenAlertViewMessage;
                }
                else if (xseex.StanzaError.ConditionEquals(XStanzaErrors.Obsolete) ||
                         xseex.StanzaError.ConditionEquals(XStanzaErrors.ServiceUnavailable))
                {
                    // Reached for either Obsolete or ServiceUnavailable; both conditions share
                    // these texts.
                    TitleText = _i18nService.ErrorObsoleteAlertViewTitle;
                    MessageText = _i18nService.ErrorObsoleteAlertViewMessage;
                }
                else if (xseex.StanzaError.ConditionEquals(XStanzaErrors.FeatureNotImplemented))
                {
                    TitleText = _i18nService.ErrorNotAvailableAlertViewTitle;
                    MessageText = _i18nService.ErrorNotAvailableAlertViewMessage;
                }
                else
                {
                    // Any stanza condition not listed above falls back to the same generic texts
                    // used for non-stanza exceptions.
                    TitleText = _i18nService.ErrorGenericAlertViewTitle;
                    MessageText = _i18nService.ErrorGenericAlertViewMessage;
                }
            }
            else
            {
                TitleText = _i18nService.ErrorGenericAlertViewTitle;
                MessageText = _i18nService.ErrorGenericAlertViewMessage;
            }
            
            // Set last, so both texts are already in place when the alert is flagged for display.
            ShouldDisplay = true;
		}
        public void OnButtonPressed()
        {
            // Title and message are left as they are; the next DisplayForException overwrites
            // them.
            ShouldDisplay = false;
        }
        #endregion
        #region IFailedOperationViewModel
        public string ButtonText
        {
            // Read from the service on each access rather than stored in a field.
            get => _i18nService.ErrorOkButton;
        }
        public string MessageText
        {
            get => _messageText;
            set => UIHelper.Set(ref _messageText, value);
        }
        public bool ShouldDisplay
        {
            get => _shouldDisplay;
            set => UIHelper.Set(ref _shouldDisplay, value);
        }
        public string TitleText
        {
            get => _titleText;
            set => UIHelper.Set(ref _titleText, value);
        }
        #endregion
    }
}
