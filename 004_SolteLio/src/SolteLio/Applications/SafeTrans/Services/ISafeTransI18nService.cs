/*
 * Combines the version-notification, device-permissions, EULA and error text contracts into one
 * service and adds its own localized strings for account-status alerts, the SafeTrans active state
 * and sign-in steps.
 */
namespace SolteLio.Applications.SafeTrans.Services
{
    using SolteLio.Applications.Services;
    using SolteLio.UI;

    public interface ISafeTransI18nService : IVersionNotificationI18nService, IService, IDevicePermissionsI18nService, IEulaI18nService, IErrorI18nService
    {
        /// <summary>
        /// Each account status has a paired Message and Title string.
        /// </summary>
        string AccountNotAuthorizedAlertViewMessage { get; }

        string AccountNotAuthorizedAlertViewTitle { get; }

        string AccountNotRegisteredAlertViewMessage { get; }

        string AccountNotRegisteredAlertViewTitle { get; }

        string AccountPendingAlertViewMessage { get; }

        string AccountPendingAlertViewTitle { get; }

        string AccountPreRegisteredAlertViewMessage { get; }

        string AccountPreRegisteredAlertViewTitle { get; }
        /// <summary>
        /// Content, Ticker and Title strings shown while SafeTrans is active.
        /// </summary>
        string SafeTransActiveContent { get; }

        string SafeTransActiveTicker { get; }

        string SafeTransActiveTitle { get; }

        string SignInSigningInOperationDescription { get; }
        string SignInSavingSafeZonesOperationDescription { get; }
    }
}
