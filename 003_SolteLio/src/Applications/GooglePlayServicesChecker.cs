/*
 * Checks whether Google Play services are usable on the device and, when they are not, shows
 * either the platform's resolution dialog or a themed alert built from localized strings.
 * EnsureGooglePlayServices runs the first check. The hosting activity must forward its activity
 * results to OnActivityResult, which checks again after a resolution dialog closes and reopens one
 * while the problem remains. A flag shared by both methods decides which dialog follows an
 * update-required result.
 */
using System;
using Android.Content;
using Android.App;
using Android.Gms.Common;
using AndroidX.AppCompat.View;
using SolteLio.Applications.Services.Android;
using SolteLio.Gms.Common;

namespace SolteLio.Applications
{
  public class GooglePlayServicesChecker
  {
    /// <summary>
    /// Request code attached to every resolution dialog shown here; OnActivityResult ignores
    /// results carrying any other code.
    /// </summary>
    private const int PlayServicesResolutionRequest = 9000;
    private readonly int _dialogThemeId;
    private readonly IGooglePlayServicesCheckerI18nService _i18nService;
    /// <summary>
    /// Cleared whenever EnsureGooglePlayServices shows a resolution dialog, and set by the first
    /// update-required retry in OnActivityResult.
    /// </summary>
    private bool _enablePlayServicesAttempted;

    public GooglePlayServicesChecker(int dialogThemeId, [NotNull] IGooglePlayServicesCheckerI18nService i18nService)
    {
      _dialogThemeId = dialogThemeId;
      _i18nService = i18nService;
    }

    public void EnsureGooglePlayServices(Activity context)
    {
      GoogleApiAvailability instance = GoogleApiAvailability.Instance;
      int result = instance.IsGooglePlayServicesAvailable(context);
      if (result != ConnectionResult.Success)
      {
        if (instance.IsUserResolvableError(result))
        {
          _enablePlayServicesAttempted = false;
          instance.ShowErrorDialogFragmentWithNegativeButton(context, result, PlayServicesResolutionRequest);
        }
        else
        {
          // Errors the user cannot fix only get an informational alert whose button does nothing,
          // so no resolution dialog is opened for them.
          new AlertDialog.Builder(new ContextThemeWrapper(context, _dialogThemeId))
            .SetTitle(_i18nService.GooglePlayServicesCheckerTitle)
            .SetMessage(_i18nService.GooglePlayServicesCheckerMessage)
            .SetPositiveButton(_i18nService.GooglePlayServicesCheckerOkButton, delegate { })
            .Create()
            .Show();
        }
      }
    }

    public void OnActivityResult(Activity activity, Int32 requestCode, Result resultCode, Intent data)
    {
      if (requestCode == PlayServicesResolutionRequest)
      {
        GoogleApiAvailability instance = GoogleApiAvailability.Instance;
        int result = instance.IsGooglePlayServicesAvailable(activity);
        if (result == ConnectionResult.ServiceVersionUpdateRequired)
        {
          // After an update-required result, the first retry shows the dialog for a disabled
          // service and every later retry shows the update dialog again.
          if (!_enablePlayServicesAttempted)
          {
            _enablePlayServicesAttempted = true;
            instance.ShowErrorDialogFragmentWithNegativeButton(activity, ConnectionResult.ServiceDisabled, PlayServicesResolutionRequest);
          }
          else
          {
            instance.ShowErrorDialogFragmentWithNegativeButton(activity, ConnectionResult.ServiceVersionUpdateRequired, PlayServicesResolutionRequest);
          }
        }
        else if (result != ConnectionResult.Success)
        {
          if (instance.IsUserResolvableError(result))
          {
            instance.ShowErrorDialogFragmentWithNegativeButton(activity, result, PlayServicesResolutionRequest);
          }
          else
          {
            new AlertDialog.Builder(new ContextThemeWrapper(activity, _dialogThemeId))
              .SetTitle(_i18nService.GooglePlayServicesCheckerTitle)
              .SetMessage(_i18nService.GooglePlayServicesCheckerMessage)
              .SetPositiveButton(_i18nService.GooglePlayServicesCheckerOkButton, delegate { })
              .Create()
              .Show();
          }
        }
      }
    }
  }
}
