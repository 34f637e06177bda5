namespace SolteLio.Tests.Jobs
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using Android.App;
	using SolteLio.Messaging.Stanzas;
	using Xunit;

	// The steps the SafeZone screen job tests share.
	static class ScreenJobSteps
	{
		// Signs in and goes on to the main screen as a new user does: the permission prompts are granted,
		// then the EULA prompt is accepted or deferred.
		internal static JobRun SignedInToMain(bool acceptEula = false)
		{
			var run = JobRun.SignedIn("SafeZone");
			try
			{
				run.Until(() => PassPermissionPrompts(run) && Front(run) == "SafeZoneAppPromptEulaActivity");
				run.Run(acceptEula ? "tap AcceptButton" : "tap DeferButton");
				run.Until(() => Front(run) == "SafeZoneAppMainActivity");
			}
			catch
			{
				run.Dispose();
				throw;
			}
			return run;
		}

		// Taps the next button of a permission prompt that shows; true when none shows.
		internal static bool PassPermissionPrompts(JobRun run)
		{
			var prompt = Dialog.Showing.OfType<AlertDialog>().Select(d => d.GetButton((int)Android.Content.DialogButtonType.Positive)?.Text)
				.LastOrDefault(t => t == "Device permissions ok" || t == "Device permissions next");
			if (prompt == null)
			{
				return true;
			}
			run.Run("tap " + prompt);
			return false;
		}

		internal static string Front(JobRun run) => run.App.FrontActivity?.GetType().Name;

		// A picture file for the example's `picture`, as the gallery (another app) hands one back.
		internal static string PictureFile()
		{
			var picture = System.IO.Path.GetTempFileName();
			System.IO.File.WriteAllBytes(picture, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
			return picture;
		}

		// The queries the stand-in received whose request is of this name and kind ("get" or "set").
		internal static XElement[] Requests(JobRun run, XName name, string type) => run.Server.Received.Where(s => s.IsQuery).Select(s => (XQuery)s)
			.Where(q => q.RequestOrResponse?.Name == name && ((XElement)q).Attribute("type")?.Value == type).Select(q => q.RequestOrResponse).ToArray();
	}
}
