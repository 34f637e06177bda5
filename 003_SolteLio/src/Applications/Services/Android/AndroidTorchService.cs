using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware.Camera2;
using Android.Views;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The camera flash as a torch. It is offered while a screen shows the camera preview view
	/// given to <see cref="SetView"/> and the device has a flash; taking the view away turns the
	/// torch off.
	/// </summary>
	public class AndroidTorchService : Service, ITorchService
	{
		private SurfaceView _view;
		private bool _isOn;

		[Preserve]
		public AndroidTorchService()
		{ }

		public bool IsAvailable => _view != null && Application.Context.PackageManager.HasSystemFeature(PackageManager.FeatureCameraFlash);

		public bool IsOn
		{
			get => _isOn;
			set
			{
				if (!IsAvailable || _isOn == value)
				{
					return;
				}

				SetTorchMode(value);
				_isOn = value;
			}
		}

		public void SetView(SurfaceView view)
		{
			if (view == null && _isOn)
			{
				SetTorchMode(false);
				_isOn = false;
			}

			_view = view;
		}

		private static void SetTorchMode(bool enabled)
		{
			var cameraManager = (CameraManager)Application.Context.GetSystemService(Context.CameraService);
			cameraManager.SetTorchMode(cameraManager.GetCameraIdList()[0], enabled);
		}
	}
}
