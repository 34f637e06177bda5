/*
 * Settings screen that connects auto check-in, new-version notice and location profile controls to
 * a SettingsViewModel, and hosts a Xamarin.Forms language page as a fragment. OnBind pushes
 * view-model changes into the controls, and the control handlers push user changes back. The
 * shared _suppressEvents flag keeps Checked assignments made in code from re-entering the checkbox
 * handlers. Turning auto check-in on first asks for permissions asynchronously and unchecks the
 * box if they are not granted.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using SolteLio.Applications;
using SolteLio.Applications.SafeZoneApp.Screens.Language;
using SolteLio.Applications.SafeZoneApp.Screens.Settings;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Applications.Services;
using SolteLio.UI;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using CheckBox = Android.Widget.CheckBox;

namespace SafeZoneApp.UI.Main
{
	[Activity(Label = "@string/SettingsActivityTitle", Icon = "@drawable/Icon", RoundIcon = "@drawable/RoundIcon", Theme = "@style/SolteLioTheme.Dark", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SettingsActivity : SolteLioActivity<SettingsViewModel>
	{
		private CheckBox _autoCheckInCheckBox;
		private bool _suppressEvents;
		private CheckBox _versionUpdateNotificationCheckBox;
		private RadioGroup _locationProfileOptions;
		/// <summary>
		/// Resolved again on every access rather than stored.
		/// </summary>
		private ISafeZoneAppDevicePermissionsService AppDevicePermissionsService => Resolve<ISafeZoneAppDevicePermissionsService>();

		protected override void OnBind()
		{
			UIHelper.Bind(ViewModel, x => nameof(x.IsAutoCheckInEnabled), x => x.IsAutoCheckInEnabled, x =>
			{
				_suppressEvents = true;
				// The box shows checked when auto check-in is either enabled or forced.
				_autoCheckInCheckBox.Checked = x || ViewModel.IsAutoCheckInForced;
				_suppressEvents = false;
			});

			UIHelper.Bind(ViewModel, x => nameof(x.IsAutoCheckInForced), x => x.IsAutoCheckInForced, x =>
			{
				// Forced auto check-in disables the box; for example, forced true with enabled
				// false gives a disabled, checked box.
				_autoCheckInCheckBox.Enabled = x == false;
				_suppressEvents = true;
				_autoCheckInCheckBox.Checked = x || ViewModel.IsAutoCheckInEnabled;
				_suppressEvents = false;
			});

			UIHelper.Bind(ViewModel, x => nameof(x.IsShowNewVersionNotificationEnabled), x => x.IsShowNewVersionNotificationEnabled, x =>
			{
				_suppressEvents = true;
				_versionUpdateNotificationCheckBox.Checked = x;
				_suppressEvents = false;
			});
			
			// The radio group handler does not check _suppressEvents, so a Check call made here
			// also reaches that handler and calls OnLocationProfileChanged.
			UIHelper.Bind(ViewModel, x => nameof(x.CurrentLocationProfile), x => x.CurrentLocationProfile, SetLocationProfileRadioButton);
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Xamarin.Forms must be initialised before the LanguagePage below is created.
			Forms.Init(this, savedInstanceState);

			SetContentView(Resource.Layout.SettingsActivity);
			SetToolbar(FindViewById<global::AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.activity_settings_toolbar));
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			_autoCheckInCheckBox = FindViewById<CheckBox>(Resource.Id.activity_settings_auto_check_in_check_box)!;
			_autoCheckInCheckBox.CheckedChange += async delegate(object? sender, CompoundButton.CheckedChangeEventArgs args)
			{
				// Might never trigger, but just in case the activity is killed when eg. waiting for location permission dialog.
				if (IsAlive == false)
				{
					return;
				}

				// Suppress suppressing events.
				if (_suppressEvents)
				{
					return;
				}

				// Suppress while our async stuff is running.
				_suppressEvents = true;
				try
				{
					// We're only required to do if the settings are said to be enabled.
					// Even disabling the check in toggle doesn't require this.
					if (args.IsChecked)
					{
						// Permissions are requested only when turning the option on; turning it
						// off goes straight to the view model.
						DevicePermissionRequestResult permissionResult =
							await AppDevicePermissionsService.RequestCheckInPermissionsAsync();

						// The activity may have gone away during the await, so this is checked
						// again before any control is touched.
						if (IsAlive == false)
						{
							return;
						}

						// If they weren't all granted, reset the UI and exit.
						if (permissionResult != DevicePermissionRequestResult.Granted)
						{
							// Runs while events are suppressed, so unchecking the box does not
							// re-enter this handler, and the view model is never told.
							_autoCheckInCheckBox.Checked = false;
							return;
						}
					}

					ViewModel.OnAllowAutomaticCheckInSelected(args.IsChecked);
					// Re-syncs the box with the view model's actual state in case it did not
					// accept the change.
					_autoCheckInCheckBox.Checked = ViewModel.IsAutoCheckInEnabled;
				}
				finally
				{
					// Runs on every exit, including the early returns above, so the flag is always
					// cleared.
					_suppressEvents = false;
				}
			};

			_versionUpdateNotificationCheckBox = FindViewById<CheckBox>(Resource.Id.activity_settings_new_app_update_available_check_box)!;
			_versionUpdateNotificationCheckBox.CheckedChange += (sender, args) =>
			{
				// Might never trigger, but just in case the activity is killed when eg. waiting for location permission dialog.
				if (IsAlive == false)
				{
					return;
				}

				if (_suppressEvents)
				{
					return;
				}
				_suppressEvents = true;

				// Same suppression pattern as auto check-in, but synchronous and with no
				// permission step.
				ViewModel.OnShowNewVersionNotificationSelected(args.IsChecked);

				_suppressEvents = false;
			};

			// Set up the location profile options
			_locationProfileOptions = FindViewById<RadioGroup>(Resource.Id.activity_settings_location_profile);
			// Maps each radio id to a profile: moving_least gives Realtime and adaptive gives
			// Default. Any other id is ignored; SetLocationProfileRadioButton holds the reverse
			// mapping, and the two must be kept in step.
			_locationProfileOptions.CheckedChange += (sender, args) =>
			{
				switch (args.CheckedId)
				{
					case Resource.Id.activity_settings_location_profile_high_accuracy:
						ViewModel.OnLocationProfileChanged(LocationProfile.High);
						break;
					case Resource.Id.activity_settings_location_profile_battery_saving:
						ViewModel.OnLocationProfileChanged(LocationProfile.Low);
						break;
					case Resource.Id.activity_settings_location_profile_moving_least:
						ViewModel.OnLocationProfileChanged(LocationProfile.Realtime);
						break;
					case Resource.Id.activity_settings_location_profile_adaptive:
						ViewModel.OnLocationProfileChanged(LocationProfile.Default);
						break;
				}
			};
			
			//Language

			var page = new LanguagePage
			{
				BindingContext = Resolve<LanguagePageViewModel>()
			};

 			// Wraps the Forms page as an AndroidX fragment and puts it into the languages
 			// container, tagged "languages".
 			var fragment = page.CreateSupportFragment(this);

			SupportFragmentManager.BeginTransaction().Replace(Resource.Id.languages, fragment, "languages").Commit();
		}

		public override bool OnOptionsItemSelected(IMenuItem? item)
		{
			// The toolbar's up arrow, enabled in OnCreate, reports the platform Home id; it
			// finishes this activity.
			if (item!.ItemId == global::Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Selects the radio button for the view model's profile; an unlisted profile leaves the
		/// selection unchanged.
		/// </summary>
		private void SetLocationProfileRadioButton(LocationProfile profile) {
			switch (profile) {
				case LocationProfile.High:
					_locationProfileOptions.Check(Resource.Id.activity_settings_location_profile_high_accuracy);
					break;
				case LocationProfile.Low:
					_locationProfileOptions.Check(Resource.Id.activity_settings_location_profile_battery_saving);
					break;
				case LocationProfile.Realtime:
					_locationProfileOptions.Check(Resource.Id.activity_settings_location_profile_moving_least);
					break;
				case LocationProfile.Default:
					_locationProfileOptions.Check(Resource.Id.activity_settings_location_profile_adaptive);
					break;
			}
		}
	}
}
