using Android.Content;
using Android.Views.Accessibility;
using SolteLio.UI;
using Application = Android.App.Application;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Whether a screen reader (TalkBack) is on: accessibility is enabled with touch exploration.
	/// A change of touch exploration is announced as a change of <see cref="IsScreenReaderActive"/>.
	/// </summary>
	public class AndroidAccessibilityService : Service, IAccessibilityService
	{
		private readonly AccessibilityManager _accessibilityManager;

		[Preserve]
		public AndroidAccessibilityService()
		{
			_accessibilityManager = (AccessibilityManager)Application.Context.GetSystemService(Context.AccessibilityService);
			_accessibilityManager.TouchExplorationStateChange += OnTouchExplorationStateChange;
			Disposable.Add(System.Reactive.Disposables.Disposable.Create(() => _accessibilityManager.TouchExplorationStateChange -= OnTouchExplorationStateChange));
		}

		public bool IsScreenReaderActive => _accessibilityManager.IsEnabled && _accessibilityManager.IsTouchExplorationEnabled;

		private void OnTouchExplorationStateChange(object sender, AccessibilityManager.TouchExplorationStateChangeEventArgs e)
		{
			OnPropertyChanged(nameof(IsScreenReaderActive));
		}
	}
}
