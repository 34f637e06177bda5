namespace SolteLio.Applications.Services.Android;

using SolteLio.UI;

/// <summary>
/// Represents the i18n service for Google Play Services checker
/// </summary>
/// <seealso cref="IService" />
public interface IGooglePlayServicesCheckerI18nService : IService
{
    /// <summary>
    /// Localized texts for the Google Play Services checker dialog.
    /// </summary>
    string GooglePlayServicesCheckerOkButton { get; }
    string GooglePlayServicesCheckerTitle { get; }
    string GooglePlayServicesCheckerMessage { get; }
}
