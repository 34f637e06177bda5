using System;
using System.Linq;
using Android.Content;
using Android.Media;
using Android.OS;
using SolteLio.Diagnostics;
using SolteLio.UI;
using Application = Android.App.Application;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The default notification tone, the app's bundled sounds (assets) through a media player
	/// released when done, and vibration as a waveform of the given number of pulses.
	/// </summary>
	public class AndroidSoundService : SoundService
	{
		private static readonly long Pulse = 300;
		private static readonly long Pause = 200;

		[Preserve]
		public AndroidSoundService()
		{ }

		public override void PlayDefaultTone()
		{
			RingtoneManager.GetRingtone(Application.Context, RingtoneManager.GetDefaultUri(RingtoneType.Notification))?.Play();
		}

		public override void PlaySoundByPath([NotNull] string path)
		{
			var player = new MediaPlayer();
			try
			{
				player.SetDataSource(Application.Context.Assets.OpenFd(path));
				player.Completion += (_, _) => player.Release();
				player.Prepare();
				player.Start();
			}
			catch (Exception exception)
			{
				player.Release();
				Tracer.For(this).With(exception).Error($"Failed to play {path}.");
			}
		}

		public override void PlayVibrate(int count) => PlayVibrate(count, TimeSpan.Zero);

		/// <summary>
		/// The additional delay comes before the first pulse.
		/// </summary>
		public override void PlayVibrate(int count, TimeSpan additionalDelay)
		{
			if (count <= 0) return;

			var vibrator = (Vibrator)Application.Context.GetSystemService(Context.VibratorService);
			if (vibrator?.HasVibrator != true) return;

			var timings = new[] { (long)additionalDelay.TotalMilliseconds }
				.Concat(Enumerable.Range(0, count).SelectMany(i => i == 0 ? new[] { Pulse } : new[] { Pause, Pulse }))
				.ToArray();
			vibrator.Vibrate(VibrationEffect.CreateWaveform(timings, -1));
		}
	}
}
