using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Screens.Main;
using SolteLio.UI;

namespace SafeZoneApp.UI.Alerts
{
	/// <summary>
	/// Fragment that shows a dialog indicating the alert failed, with buttons to retry, to
	/// manually call emergency services, or to cancel.
	/// </summary>
	public class AlertFailedFragment : SolteLioFragment<MainViewModel>
	{
		#region Private Fields

		private View _callButton;
		private TextView _callButtonLabel;
		private View _cancelButton;
		private TextView _label;
		private TextView _locationLabel;
		private View _retryButton;

		#endregion

		#region Private Properties

		private IDevicePermissionsService DevicePermissionsService => Resolve<IDevicePermissionsService>();

		#endregion

		#region Private Methods

		/// <summary>
		/// Handles the call button being pressed.
		/// </summary>
		private async void AlertFailedCallButtonPressed()
		{
			// The view model is told only when phone-call permission is granted; a denied or other
			// result leaves the dialog as is. As async void, an exception here is not observed by
			// the click handler.
			DevicePermissionRequestResult permissionResult = await DevicePermissionsService.RequestPhoneCallPermissionAsync();

			if (permissionResult == DevicePermissionRequestResult.Granted)
				this.ViewModel.OnAlertFailedCallButtonPressed();
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Called to bind the controller before layout.
		/// </summary>
		protected override void OnBind()
		{
			// OnBind uses the fields set in OnCreateView, so the views must already be found when
			// it runs.
			UIHelper.Bind(
				this.ViewModel,
				x => nameof(x.AlertLocationLabelText),
				x => x.AlertLocationLabelText,
				x => this._locationLabel.Text = x);

			UIHelper.Bind(
				this.ViewModel,
				x => nameof(x.AlertFailedDescriptionLabelText),
				x => x.AlertFailedDescriptionLabelText,
				x => this._label.Text = x);

			UIHelper.Bind(
				this.ViewModel,
				x => nameof(x.AlertFailedCallButtonText),
				x => x.AlertFailedCallButtonText,
				x => this._callButtonLabel.Text = x);

			UIHelper.Bind(
				this.ViewModel,
				x => nameof(x.IsAlertFailedCallButtonEnabled),
				x => x.IsAlertFailedCallButtonEnabled,
				x => this._callButton.Enabled = x);

			UIHelper.Subscribe(
				handler => _retryButton.Click += handler,
				handler => _retryButton.Click -= handler,
				(sender, e) => this.ViewModel.OnAlertFailedRetryButtonPressed());

			// Goes through the permission check instead of calling the view model directly, unlike
			// retry and cancel.
			UIHelper.Subscribe(
				handler => _callButton.Click += handler,
				handler => _callButton.Click -= handler,
				(sender, e) => this.AlertFailedCallButtonPressed());

			UIHelper.Subscribe(
				handler => _cancelButton.Click += handler,
				handler => _cancelButton.Click -= handler,
				(sender, e) => this.ViewModel.OnAlertFailedCancelButtonPressed());
		}


		/// <summary>
		/// Called to inflate the view for this fragment.
		/// </summary>
		/// <param name="inflater">The inflater to use.</param>
		/// <param name="container">
		/// If non-null, this is the parent view that the fragment's
		/// UI should be attached to.  The fragment should not add the view itself,
		/// but this can be used to generate the LayoutParams of the view.
		/// </param>
		/// <param name="savedInstanceState">If non-null, this fragment is being re-constructed
		/// from a previous saved state as given here.</param>
		/// <returns>A <see cref="View"/> that should be rendered within the fragment.</returns>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// No parent is passed, so layout parameters from the container are not applied to the
			// root view.
			var view = inflater.Inflate(Resource.Layout.RecheckRescueFailedFragment, null);

			_locationLabel = (TextView)view.FindViewById(Resource.Id.location);
			_label = (TextView)view.FindViewById(Resource.Id.label);
			_retryButton = view.FindViewById(Resource.Id.retry);
			_callButton = view.FindViewById(Resource.Id.call_emergency);
			// The label is looked up inside the call button, because the layout reuses the label
			// id for several views.
			_callButtonLabel = (TextView)_callButton.FindViewById(Resource.Id.label);
			_cancelButton = view.FindViewById(Resource.Id.cancel);

			return view;
		}
		#endregion
	}

	/// <summary>
	/// Fragment that shows a dialog recommending that the user initiate an emergency alert.
	/// </summary>
	public class RecommendEmergencyFragment : SolteLioFragment<MainViewModel>
	{
		#region Private Fields

		private View _alertButton;
		private TextView _alertButtonLabel;
		private View _callButton;
		private TextView _callButtonLabel;
		private View _cancelButton;
		private TextView _label;

		#endregion

		#region Private Properties

		private IDevicePermissionsService DevicePermissionsService => Resolve<IDevicePermissionsService>();

		#endregion

		#region Protected Methods

		/// <summary>
		/// Called to bind the controller before layout.
		/// </summary>
		protected override void OnBind()
		{
			UIHelper.Bind(
				this.ViewModel,
				x => nameof(x.RecommendEmergencyLabelText),
				x => x.RecommendEmergencyLabelText,
				x => this._label.Text = x);

			UIHelper.Bind(
				this.ViewModel,
				x => nameof(x.RecommendEmergencyAlertSecurityButtonText),
				x => x.RecommendEmergencyAlertSecurityButtonText,
				x => this._alertButtonLabel.Text = x);

			UIHelper.Bind(
				this.ViewModel,
				x => nameof(x.IsRecommendEmergencyAlertSecurityButtonEnabled),
				x => x.IsRecommendEmergencyAlertSecurityButtonEnabled,
				x => this._alertButton.Enabled = x);

			UIHelper.Bind(
				this.ViewModel,
				x => nameof(x.RecommendEmergencyCallEmergencyButtonText),
				x => x.RecommendEmergencyCallEmergencyButtonText,
				x => this._callButtonLabel.Text = x);

			UIHelper.Bind(
				this.ViewModel,
				x => nameof(x.IsRecommendEmergencyCallEmergencyButtonEnabled),
				x => x.IsRecommendEmergencyCallEmergencyButtonEnabled,
				x => this._callButton.Enabled = x);

			UIHelper.Subscribe(
				handler => _alertButton.Click += handler,
				handler => _alertButton.Click -= handler,
				(sender, e) => this.ViewModel.OnRecommendEmergencyAlertSecurityButtonPressed());

			// The call button is routed through the permission request; the alert and cancel
			// buttons go straight to the view model.
			UIHelper.Subscribe(
				handler => _callButton.Click += handler,
				handler => _callButton.Click -= handler,
				(sender, e) => this.RecommendEmergencyCallEmergencyButtonPressed());

			UIHelper.Subscribe(
				handler => _cancelButton.Click += handler,
				handler => _cancelButton.Click -= handler,
				(sender, e) => this.ViewModel.OnRecommendEmergencyCancelButtonPressed());
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Called to inflate the view for this fragment.
		/// </summary>
		/// <param name="inflater">The inflater to use.</param>
		/// <param name="container">
		/// If non-null, this is the parent view that the fragment's
		/// UI should be attached to.  The fragment should not add the view itself,
		/// but this can be used to generate the LayoutParams of the view.
		/// </param>
		/// <param name="savedInstanceState">If non-null, this fragment is being re-constructed
		/// from a previous saved state as given here.</param>
		/// <returns>A <see cref="View"/> that should be rendered within the fragment.</returns>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.RecommendEmergencyFragment, null);

			_label = (TextView)view.FindViewById(Resource.Id.label);
			_alertButton = view.FindViewById(Resource.Id.alert_security);
			// Searched within the button so this label id does not resolve to the main label found
			// above.
			_alertButtonLabel = (TextView)_alertButton.FindViewById(Resource.Id.label);
			_callButton = view.FindViewById(Resource.Id.call_emergency);
			_callButtonLabel = (TextView)_callButton.FindViewById(Resource.Id.label);
			_cancelButton = view.FindViewById(Resource.Id.cancel);

			return view;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Handles the call emergency button being pressed.
		/// </summary>
		private async void RecommendEmergencyCallEmergencyButtonPressed()
		{
			// Same rule as the failed-alert dialog: the view model acts only when the permission
			// result is Granted.
			DevicePermissionRequestResult permissionResult = await DevicePermissionsService.RequestPhoneCallPermissionAsync();

			if (permissionResult == DevicePermissionRequestResult.Granted)
				this.ViewModel.OnRecommendEmergencyCallEmergencyButtonPressed();
		}

		#endregion
	}
}
