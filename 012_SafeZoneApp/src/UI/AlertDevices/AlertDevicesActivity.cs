/*
 * Shows Bluetooth alert devices from the view model and lets the user run discovery and connect or
 * disconnect a device. OnCreate looks up the views, registers the list for a context menu and
 * opens a configuration dialog if Bluetooth is off. OnBind relies on those views: it ties label
 * and spinner visibility to IsDiscovering and builds the adapter from the available and enabled
 * device collections. A row tap opens the context menu, whose enable and disable items map to
 * Connect and Disconnect on the selected row's value, and OnUnbind detaches the adapter.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Database;
using Android.OS;
using Android.Views;
using Android.Widget;
using SolteLio.Applications.Core;
using SolteLio.Applications.SafeZone;
using SolteLio.Core;
using SolteLio.Applications.SafeZoneApp.Screens.AlertDevices;
using SolteLio.Applications.Services;
using SolteLio.UI;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace SafeZoneApp.UI.AlertDevices
{
	[Activity(Label = "@string/AlertDevicesActivityTitle",
		Icon = "@drawable/Icon",
		RoundIcon = "@drawable/RoundIcon",
		Theme = "@style/SolteLioTheme.Dark",
		ScreenOrientation = ScreenOrientation.Portrait)]
	public class AlertDevicesActivity : SolteLioActivity<AlertDevicesViewModel>
	{
		AlertDevicesAdapter _adapter;
		IBluetoothService _bluetoothService;
		ListView _listView;
		ProgressBar _progressBar;
		View _refreshButton;
		TextView _refreshLabel;

		protected override void OnBind()
		{
			// The label and the spinner use opposite mappings of the same flag, so while
			// discovering only the spinner shows, and otherwise only the label.
			UIHelper.Bind(ViewModel, x => x.IsDiscovering, x => _refreshLabel.Visibility = x ? ViewStates.Gone : ViewStates.Visible);

			UIHelper.Bind(ViewModel, x => x.IsDiscovering, x => _progressBar.Visibility = x ? ViewStates.Visible : ViewStates.Gone);

			// Kept in a field because both context menu handlers look rows up by position through
			// it.
			_adapter = BindingDisposable.Add(() => new AlertDevicesAdapter(this, ViewModel.AvailableDevices, ViewModel.EnabledDevices));

			_listView.Adapter = _adapter;

			UIHelper.Subscribe<Android.Widget.AdapterView.ItemClickEventArgs>(x => _listView.ItemClick += x, x => _listView.ItemClick -= x, (sender, args) =>
				{
					// A plain tap opens the same context menu as a long press, but not during
					// discovery, so enable and disable can't be chosen then.
					if (!ViewModel.IsDiscovering)
						_listView.ShowContextMenuForChild(args.View);
				});

			UIHelper.Subscribe(x => _refreshButton.Click += x, x => _refreshButton.Click -= x, (sender, args) => ViewModel.Discover());
		}

		public override bool OnContextItemSelected(IMenuItem item)
		{
			// Once the activity is no longer alive, the selection goes straight to the base class
			// without touching the adapter.
			if (!IsAlive)
				return base.OnContextItemSelected(item);

			// Position indexes the adapter directly: for example, long-pressing the third row
			// gives position 2.
			AdapterView.AdapterContextMenuInfo menuInfo = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
			AlertDeviceRow row = _adapter.GetTypedItem(menuInfo.Position);

			switch (item.ItemId)
			{
				case Resource.Id.enable:
					// A row without a value makes the choice a no-op, yet it is still reported as
					// handled.
					row.Value?.Connect();
					return true;
				case Resource.Id.disable:
					row.Value?.Disconnect();
					return true;
				default:
					return base.OnContextItemSelected(item);
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(SafeZoneApp.Resource.Layout.AlertDevicesActivity);

			// Instantiate the toolbar
			SetToolbar(FindViewById<Toolbar>(SafeZoneApp.Resource.Id.toolbar));
			// The up arrow this shows is handled in OnOptionsItemSelected, which finishes the
			// activity.
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			_listView = FindViewById<ListView>(SafeZoneApp.Resource.Id.list_view);
			_refreshButton = FindViewById<View>(SafeZoneApp.Resource.Id.refresh_button);
			_refreshLabel = FindViewById<TextView>(Resource.Id.refresh_label);
			_progressBar = (ProgressBar)FindViewById(Resource.Id.progressBar);
			// Registering makes a long press on a row call OnCreateContextMenu.
			RegisterForContextMenu(_listView);

			_bluetoothService = Resolve<IBluetoothService>();
			// Checked once at creation, so turning Bluetooth off later does not bring the dialog
			// back.
			if (!_bluetoothService.IsEnabled)
			{
				ConfigureBluetoothDialogFragment dialogFragment = ConfigureBluetoothDialogFragment.Create();
				dialogFragment.Show(SupportFragmentManager, "bluetooth_dialog");
			}
		}

		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			base.OnCreateContextMenu(menu, v, menuInfo);

			AdapterView.AdapterContextMenuInfo info = (AdapterView.AdapterContextMenuInfo)menuInfo;
			string header = _adapter.GetTypedItem(info.Position).Value.DeviceName;
			menu.SetHeaderTitle(header);

			// These IDs are the ones matched in OnContextItemSelected, so changing one here
			// requires the same change there.
			menu.Add(0, Resource.Id.enable, 0, Resource.String.Enable);
			menu.Add(0, Resource.Id.disable, 0, Resource.String.Disable);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == global::Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		protected override void OnUnbind() => _listView.Adapter = null;
	}
}
