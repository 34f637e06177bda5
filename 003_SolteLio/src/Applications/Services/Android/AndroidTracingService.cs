using System;
using SolteLio.Diagnostics;
using IOPath = System.IO.Path;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Sets up tracing for a release build: events go to a daily rolling file under the app's
	/// documents, and each carries the app, the message server host and the signed-in user.
	/// </summary>
	public static class AndroidTracingService
	{
		public static void EnableForRelease([NotNull] string appName, string hostName, [NotNull] Func<string> userId)
		{
			var path = IOPath.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Logs", appName + ".trace.log");
			var options = new RollingFlatFileTracerListenerSettings(path)
			{
				RollInterval = RollInterval.Day, MaxArchivedFiles = 1, TimestampPattern = "previous"
			};
			TracerSource.Global.AddListener(new RollingFlatFileTracerListener(options) { OutputOptions = TracerOutputOptions.Default });

			// The user is read when an event is written, so it follows sign-in and sign-out.
			Tracer.PushDefaultContext(new ReleaseContext(appName, hostName, userId));
		}

		private sealed class ReleaseContext
		{
			private readonly string _appName;
			private readonly string _hostName;
			private readonly Func<string> _userId;

			public ReleaseContext(string appName, string hostName, Func<string> userId)
			{
				_appName = appName;
				_hostName = hostName;
				_userId = userId;
			}

			public override string ToString() => $"{_appName}@{_hostName} user:{_userId() ?? "-"}";
		}
	}
}
