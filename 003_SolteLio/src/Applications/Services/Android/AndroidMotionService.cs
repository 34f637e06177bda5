using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Location;
using SolteLio.Applications.Services.Android.Events;
using SolteLio.Applications.Services.Events;
using SolteLio.Diagnostics;
using SolteLio.Gms.Common;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidMotionServiceSettings : Settings
	{
		[Preserve]
		public AndroidMotionServiceSettings(
			[NotNull] IDevicePermissionsService devicePermissionsService,
			[NotNull] IEventBrokerService eventBrokerService)
		{
			DevicePermissionsService = devicePermissionsService;
			EventBrokerService = eventBrokerService;
		}

		public IDevicePermissionsService DevicePermissionsService { get; }
		public IEventBrokerService EventBrokerService { get; }
	}

	public class AndroidMotionService : Service, IMotionService
	{
		public const int ConfidenceHighThreshold = 80;
		public const int ConfidenceLowThreshhold = 20;
		public const int ConfidenceMediumThreshhold = 50;
		/// <summary>
		/// This is the requested interval between activity detections, 5 seconds. Updates arrive
		/// through the pending intent.
		/// </summary>
		public const long DetectionIntervalInMilliseconds = 5000;
		private readonly ActivityRecognitionClient _activityRecognitionClient;
		private readonly PendingIntent _pendingIntent;
		private readonly AndroidMotionServiceSettings _settings;
		private readonly TaskQueue _taskQueue;
		/// <summary>
		/// _configured records whether activity updates are currently registered. It is set only
		/// after a request or removal succeeds.
		/// </summary>
		private bool _configured;
		private DetectedActivity _currentActivity;
		/// <summary>
		/// _enableCount is the number of outstanding Enable handles. It is changed only on the
		/// dispatcher.
		/// </summary>
		private int _enableCount;

		/// <summary>
		/// A null activity maps to Unknown/Unspecified. Confidence thresholds are exclusive: 81 or more is
		/// High, 51–80 is Medium, 21–50 is Low, and 20 or less is Unspecified. For example, 80 gives
		/// Medium. Any activity type not listed stays Unknown.
		/// </summary>
		private static Motion Convert(DetectedActivity activity)
		{
			if (activity == null)
				return new Motion(MotionActivity.Unknown, MotionConfidence.Unspecified);

			var confidence = MotionConfidence.Unspecified;
			if (activity.Confidence > ConfidenceHighThreshold)
				confidence = MotionConfidence.High;
			else if (activity.Confidence > ConfidenceMediumThreshhold)
				confidence = MotionConfidence.Medium;
			else if (activity.Confidence > ConfidenceLowThreshhold)
				confidence = MotionConfidence.Low;

			var motionType = MotionActivity.Unknown;
			switch (activity.Type)
			{
				case DetectedActivity.Still:
				case DetectedActivity.Tilting:
					motionType = MotionActivity.Stationary;
					break;

				case DetectedActivity.OnFoot:
				case DetectedActivity.Walking:
					motionType = MotionActivity.Walking;
					break;

				case DetectedActivity.Running:
					motionType = MotionActivity.Running;
					break;

				case DetectedActivity.OnBicycle:
					motionType = MotionActivity.Cycling;
					break;

				case DetectedActivity.InVehicle:
					motionType = MotionActivity.Automotive;
					break;
			}

			return new Motion(motionType, confidence);
		}

		/// <summary>
		/// Gets a PendingIntent to be sent for each activity detection.
		/// </summary>
		/// <returns>The pending intent</returns>
		private static PendingIntent CreateActivityDetectionPendingIntent()
		{
			var intent = new Intent(Application.Context, typeof(AndroidActivityRecognitionIntentService));

			// We use FLAG_UPDATE_CURRENT so that we get the same pending intent back when
			// calling requestActivityUpdates() and removeActivityUpdates()
			const PendingIntentFlags Flags = PendingIntentFlags.Mutable | PendingIntentFlags.UpdateCurrent;

			return PendingIntent.GetService(Application.Context, 0, intent, Flags);
		}

		[Preserve]
		public AndroidMotionService(
			[NotNull] AndroidMotionServiceSettings settings)
		{
			// The same pending intent has to be used for both request and removal, or removal
			// won't match the registration.
			_pendingIntent = CreateActivityDetectionPendingIntent();
			// The task queue runs reconfigurations one at a time on the main scheduler, so request
			// and remove calls never overlap.
			_taskQueue = TaskQueue.StartNew(TaskSchedulers.Main);

			_settings = settings.AsSealed();
			_activityRecognitionClient = ActivityRecognition.GetClient(Application.Context);

			// Link makes a change to CurrentActivity also raise a change notification for
			// CurrentMotion.
			Link(nameof(CurrentActivity), nameof(CurrentMotion));
			Listen<ActivityRecognitionResultReceived>(_settings.EventBrokerService.EventBroker, OnMotionActivityChanged);
			// Losing or gaining background location permission, or Play Services availability,
			// triggers a reconfigure.
			Subscribe(_settings.DevicePermissionsService, e => nameof(e.HasBackgroundLocationPermission), OnBackgroundLocationChanged);
			Subscribe(GoogleApiAvailabilityMonitor.Default, r => nameof(r.IsAvailable), OnGoogleAvailabilityChanged);
		}

		protected override void OnDisposing()
		{
			// Dispose of the task queue and wait for any scheduled
			// reconfigurations to complete
			using (_taskQueue) { }

			// Proceed with remaining disposal logic
			base.OnDisposing();
		}

		public DetectedActivity CurrentActivity
		{
			get { return Get(ref _currentActivity); }
			
			private set { Set(ref _currentActivity, value, nameof(CurrentActivity)); }
		}

		private void Disable()
		{
			Dispatcher.Invoke(() =>
			{
				// Only the drop to zero triggers a reconfigure. Other decrements leave updates
				// running.
				if (--_enableCount == 0)
				{
					// Decrement enabled count; if no one else is using this service, stop tracking activity updates
					_taskQueue.Enqueue(ReconfigureAsync);
				}
			});
		}

		private void OnBackgroundLocationChanged()
		{
			_taskQueue.Enqueue(ReconfigureAsync);
		}

		private void OnGoogleAvailabilityChanged()
		{
			_taskQueue.Enqueue(ReconfigureAsync);
		}

		private void OnMotionActivityChanged(ActivityRecognitionResultReceived obj)
		{
			// Stores the raw activity for CurrentMotion, then publishes the converted motion to
			// subscribers.
			CurrentActivity = obj.Result.MostProbableActivity;
			var motion = Convert(obj.Result.MostProbableActivity);
			Tracer.For(this).Verbose($"Motion Activity: {motion.Activity} ({motion.Confidence})");
			_settings.EventBrokerService.EventBroker.Raise(new MotionChanged(motion));
		}

		/// <summary>
		/// Updates stay registered only while some caller has enabled the service, Play Services is
		/// available and background location permission is held. The _configured flag makes
		/// repeated calls do nothing, and on failure the flag is left unchanged so a later
		/// reconfigure tries again.
		/// </summary>
		private async Task ReconfigureAsync()
		{
			// Only enable if required, and GMS and the permission are available
			if (_enableCount > 0 && GoogleApiAvailabilityMonitor.Default.IsAvailable && _settings.DevicePermissionsService.HasBackgroundLocationPermission)
			{
				// If already configured, skip further processing
				if (_configured) return;

				// Enable background location events
				try
				{
					await _activityRecognitionClient.RequestActivityUpdatesAsync(DetectionIntervalInMilliseconds, _pendingIntent);
					_configured = true;
				}
				catch (Java.Lang.Exception ex)
				{
					Tracer.For(this).With(ex).Error("Couldn't requested activity updates.");
				}
			}
			else
			{
				// Unless configured, skip further processing
				if (!_configured) return;

				// Disable background location events
				try
				{
					await _activityRecognitionClient.RemoveActivityUpdatesAsync(_pendingIntent);
					_configured = false;
				}
				catch (Java.Lang.Exception ex)
				{
					Tracer.For(this).With(ex).Error("Couldn't remove activity updates.");
				}
			}
		}

		public IDisposable Enable()
		{
			return Dispatcher.Invoke(() =>
			{
				// Only the first Enable starts updates. The returned handle calls Disable on
				// dispose, or from its finalizer if it is never disposed.
				if (++_enableCount == 1)
				{
					// Increment enabled count; if first time this service is being used, start tracking activity updates
					_taskQueue.Enqueue(ReconfigureAsync);
				}

				return Disposable.WithFinalizer(Disposable.Delegate(Disable));
			});
		}

		public Motion CurrentMotion
		{
			get { return Convert(CurrentActivity); }
		}
	}
}
