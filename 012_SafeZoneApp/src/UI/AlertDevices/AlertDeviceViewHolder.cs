/*
 * Displays one alert device in a list row. CreateView inflates the row layout and caches the name,
 * connection, battery and signal views in fields. OnBind then links five view model properties to
 * those views, so CreateView has to run first or the setters would write to null fields.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using SolteLio.Applications.SafeZoneApp.Screens.AlertDevices;
using SolteLio.Data;
using SolteLio.Drawing;
using SolteLio.Views;
using SolteLio;

namespace SafeZoneApp.UI.AlertDevices
{
    public class AlertDeviceViewHolder : ViewHolder<AlertDeviceViewModel>
    {
        private ImageView _batteryIndicatorIcon;

        private TextView _batteryIndicatorLabel;

        private ImageView _bluetoothSignalIcon;

        private TextView _connectedLabel;

        private TextView _nameLabel;

        public AlertDeviceViewHolder([NotNull] Context context, [NotNull] IBindingObject bindingObject)
            : base(context, bindingObject)
        {
        }

        public override View CreateView([NotNull] LayoutInflater inflater)
        {
            // No parent root is passed, so the layout's own root layout parameters are not applied
            // here; the list supplies them when it adds the row.
            var view = inflater.Inflate(SafeZoneApp.Resource.Layout.AlertDeviceRow, null, false);

            _nameLabel = view.FindViewById<TextView>(Resource.Id.deviceName);

            _connectedLabel = view.FindViewById<TextView>(Resource.Id.deviceConnectedLabel);

            _batteryIndicatorLabel = view.FindViewById<TextView>(Resource.Id.batteryIndicatorLabel);

            _batteryIndicatorIcon = view.FindViewById<ImageView>(Resource.Id.batteryIndicatorIcon);

            _bluetoothSignalIcon = view.FindViewById<ImageView>(Resource.Id.bluetoothSignalIcon);

            return view;
        }

        protected override void OnBind([NotNull] AlertDeviceViewModel viewModel)
        {
            // Each Bind call passes a property name, a getter and a setter that writes the value
            // into one of the cached views.
            UIHelper.Bind(viewModel, x => "ConnectedLabelText", x => x.ConnectedLabelText, x => _connectedLabel.Text = x);

            UIHelper.Bind(viewModel, x => "DeviceName", x => x.DeviceName, x => _nameLabel.Text = x);

            UIHelper.Bind(viewModel, x => "BatteryIndicatorLabelText", x => x.BatteryIndicatorLabelText, x => _batteryIndicatorLabel.Text = x);

            // A null icon passes null to SetImageDrawable, which clears the image instead of
            // throwing.
            UIHelper.Bind(viewModel, x => "BatteryIcon", x => x.BatteryIcon, x => _batteryIndicatorIcon.SetImageDrawable(x?.GetDrawable()));

            UIHelper.Bind(viewModel, x => "ProximityIcon", x => x.ProximityIcon, x => _bluetoothSignalIcon.SetImageDrawable(x?.GetDrawable()));
        }
    }
}
