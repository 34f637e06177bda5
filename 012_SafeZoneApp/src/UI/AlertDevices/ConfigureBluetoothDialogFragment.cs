/*
 * Shows a Bluetooth settings dialog with Cancel and Settings buttons. Settings starts the system
 * Bluetooth settings screen, and Cancel only closes the dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using SolteLio.UI;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace SafeZoneApp.UI.AlertDevices
{
    public class ConfigureBluetoothDialogFragment : SolteLioDialogFragment
    {
        public static ConfigureBluetoothDialogFragment Create()
        {
            var fragment = new ConfigureBluetoothDialogFragment();

            return fragment;
        }

        protected override int GetTheme()
        {
            return SafeZoneApp.Resource.Style.MaxDialog;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The builder uses a context wrapped in the MaxDialog style, the same style that
            // GetTheme returns.
            using (var dialogBuilder = new AlertDialog.Builder(new ContextThemeWrapper(Activity, SafeZoneApp.Resource.Style.MaxDialog)))
            {
                dialogBuilder.SetTitle(Resources.GetString(Resource.String.settings_bluetooth_title));
                dialogBuilder.SetMessage(Resources.GetString(Resource.String.settings_bluetooth_message));
                // The empty handler still makes the button appear; AlertDialog closes itself when
                // any of its buttons is pressed.
                dialogBuilder.SetNegativeButton(Resources.GetString(Resource.String.action_cancel), (sender, args) => { });
                dialogBuilder.SetPositiveButton(Resources.GetString(Resource.String.action_settings), OnSettingsButton);

                var dialog = dialogBuilder.Create();
                // Tapping outside the dialog does not close it, so the user has to choose a button
                // or press back.
                dialog.SetCanceledOnTouchOutside(false);

                return dialog;
            }
        }

        private void OnSettingsButton(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            using (var intent = new Intent("android.settings.BLUETOOTH_SETTINGS"))
            {
                // NewDocument makes the settings screen open as its own task in the recent apps
                // list rather than inside this app's task.
                intent.AddFlags(ActivityFlags.NewDocument);
                StartActivity(intent);
            }
        }
    }
}
