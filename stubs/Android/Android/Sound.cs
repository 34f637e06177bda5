// Stand-in for the vibrator, ringtones, the media player and app assets as the library calls them: vibrations and tones are recorded, not felt or heard; assets are the app's embedded "assets/" resources.
using System;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/VibrationEffect", DoNotGenerateAcw = true)]
	public class VibrationEffect : Java.Lang.Object
	{
		public long [] Timings { get; private set; }
		public int Repeat { get; private set; }

		public static VibrationEffect CreateWaveform (long [] timings, int repeat) => new VibrationEffect { Timings = timings, Repeat = repeat };
	}

	[Register ("android/os/Vibrator", DoNotGenerateAcw = true)]
	public class Vibrator : Java.Lang.Object
	{
		/// <summary>
		/// Always true here; on Android it reports whether the device has vibrator hardware.
		/// </summary>
		public virtual bool HasVibrator => true;
		public VibrationEffect LastEffect { get; private set; }

		public virtual void Vibrate (VibrationEffect effect) => LastEffect = effect;
	}
}

namespace Android.Content.Res
{
	[Register ("android/content/res/AssetFileDescriptor", DoNotGenerateAcw = true)]
	public class AssetFileDescriptor : Java.Lang.Object
	{
		internal AssetFileDescriptor (string path) { Path = path; }
		public string Path { get; }
	}

	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public class AssetManager : Java.Lang.Object
	{
		public virtual AssetFileDescriptor OpenFd (string fileName)
		{
			var name = "assets/" + fileName;
			if (!AppDomain.CurrentDomain.GetAssemblies ().Any (a => !a.IsDynamic && a.GetManifestResourceNames ().Contains (name)))
				throw new FileNotFoundException (fileName);
			return new AssetFileDescriptor (fileName);
		}
	}
}

namespace Android.Media
{
	public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }

	[Register ("android/media/Ringtone", DoNotGenerateAcw = true)]
	public class Ringtone : Java.Lang.Object
	{
		public bool IsPlaying { get; private set; }
		public virtual void Play () => IsPlaying = true;
		public virtual void Stop () => IsPlaying = false;
	}

	[Register ("android/media/RingtoneManager", DoNotGenerateAcw = true)]
	public class RingtoneManager : Java.Lang.Object
	{
		public static Android.Net.Uri GetDefaultUri (RingtoneType type) => Android.Net.Uri.Parse ("content://settings/system/" + type.ToString ().ToLowerInvariant () + "_sound");
		public static Ringtone GetRingtone (Context context, Android.Net.Uri uri) => uri == null ? null : new Ringtone ();
	}

	// Plays at once and completes when started: there is no audio to wait for.
	[Register ("android/media/MediaPlayer", DoNotGenerateAcw = true)]
	public class MediaPlayer : Java.Lang.Object
	{
		public string DataSource { get; private set; }
		public event EventHandler Completion;

		public virtual void SetDataSource (Android.Content.Res.AssetFileDescriptor afd) => DataSource = afd.Path;
		public virtual void Prepare () { if (DataSource == null) throw new InvalidOperationException ("No data source."); }
		public virtual void Start () => Completion?.Invoke (this, EventArgs.Empty);
		public virtual void Release () => DataSource = null;
	}
}
