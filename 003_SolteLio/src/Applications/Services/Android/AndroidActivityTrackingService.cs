using System;
using System.Threading.Tasks;
using Android.App;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Follows the activity on top as the app's activities report resume and pause, and from it
	/// whether the app is in the foreground.
	/// </summary>
	public class AndroidActivityTrackingService : Service, IForegroundService
	{
		/// <summary>
		/// A pause not followed by a resume within this time means the app went to the background;
		/// moving from one activity to the next pauses one and resumes the other well within it.
		/// </summary>
		private static readonly TimeSpan BackgroundDelay = TimeSpan.FromSeconds(1);

		private Activity _topActivity;
		private ActivityTrackingState _state = ActivityTrackingState.Background;
		private bool _isForeground;
		private int _transitions;

		public Activity TopActivity
		{
			get => _topActivity;
			private set => Set(ref _topActivity, value);
		}

		public ActivityTrackingState State
		{
			get => _state;
			private set
			{
				Set(ref _state, value);
				// Moving from one activity to the next is no stay in the background: the app is in the
				// foreground until the background delay passes.
				Set(ref _isForeground, value != ActivityTrackingState.Background, nameof(IsForeground));
			}
		}

		public bool IsForeground => _isForeground;

		public void OnResume(Activity activity)
		{
			lock (SyncRoot)
			{
				_transitions++;
			}

			TopActivity = activity;
			State = ActivityTrackingState.Foreground;
		}

		public void OnPause()
		{
			int transition;
			lock (SyncRoot)
			{
				transition = ++_transitions;
			}

			State = ActivityTrackingState.TransitioningToBackground;

			// The background step runs on the main thread, as the pause and the resume do, so a resume that comes as the
			// delay runs out is not undone by it.
			Task.Delay(BackgroundDelay).ContinueWith(_ =>
			{
				lock (SyncRoot)
				{
					// A resume or another pause since this one decides the state instead.
					if (transition != _transitions)
					{
						return;
					}
				}

				State = ActivityTrackingState.Background;
				TopActivity = null;
			}, TaskScheduler.FromCurrentSynchronizationContext());
		}
	}
}
