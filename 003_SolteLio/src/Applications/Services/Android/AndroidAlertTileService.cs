using Android.App;
using Android.Graphics.Drawables;
using Android.Service.QuickSettings;
using SolteLio.Drawing;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// What the Quick Settings alert tile shows, following the alert service; a tap raises an
	/// alert when none is running.
	/// </summary>
	public class AndroidAlertTileService : Service
	{
		private readonly IAlertService _alertService;
		private readonly IAlertTile18nService _i18nService;
		private readonly ITileImageService _imageService;
		private readonly ISignInService _signInService;
		private Icon _icon;
		private string _label;
		private TileState _state;

		[Preserve]
		public AndroidAlertTileService([NotNull] IAlertService alertService, [NotNull] IAlertTile18nService i18nService,
			[NotNull] ITileImageService imageService, [NotNull] ISignInService signInService)
		{
			_alertService = alertService;
			_i18nService = i18nService;
			_imageService = imageService;
			_signInService = signInService;
			Bind(alertService, x => nameof(x.State), x => x.State, OnAlertStateChanged);
		}

		public Icon Icon
		{
			get => Get(ref _icon);
			private set => Set(ref _icon, value);
		}

		public string Label
		{
			get => Get(ref _label);
			private set => Set(ref _label, value);
		}

		public TileState State
		{
			get => Get(ref _state);
			private set => Set(ref _state, value);
		}

		/// <summary>
		/// An alert already activating, active or being cancelled is left as it is. As an alert device's
		/// press (AlertDeviceService), a tap while no user is signed in or signing in raises nothing.
		/// </summary>
		public void OnTilePressed()
		{
			if (_signInService.State != SignInState.SignedIn && _signInService.State != SignInState.SigningIn)
			{
				return;
			}

			switch (_alertService.State)
			{
				case AlertServiceState.Error:
					_alertService.ClearActivateError();
					_alertService.Activate();
					break;
				case AlertServiceState.Inactive:
					_alertService.Activate();
					break;
			}
		}

		private void OnAlertStateChanged(AlertServiceState value)
		{
			switch (value)
			{
				case AlertServiceState.Activating:
					Update(_i18nService.AlertActivatingTile, TileState.Active, _imageService.AlertAvailableTileIcon);
					break;
				case AlertServiceState.Active:
					Update(_i18nService.AlertActiveTile, TileState.Active, _imageService.AlertAvailableTileIcon);
					break;
				case AlertServiceState.Canceling:
					Update(_i18nService.AlertInactiveTile, TileState.Inactive, _imageService.AlertAvailableTileIcon);
					break;
				case AlertServiceState.Error:
					Update(_i18nService.AlertUnavailableTile, TileState.Unavailable, _imageService.AlertUnavailableTileIcon);
					break;
				default:
					Update(_i18nService.AlertDefaultTile, TileState.Inactive, _imageService.AlertAvailableTileIcon);
					break;
			}
		}

		private void Update(string label, TileState state, NImage image)
		{
			Label = label;
			State = state;
			Icon = Icon.CreateWithResource(Application.Context, image.GetResourceId());
		}
	}
}
