namespace SolteLio.Tests.Jobs
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Xml.Linq;
	using Android.App;
	using SolteLio.Messaging.Stanzas;
	using Xunit;

	// What the SafeZone screen job tests do as a user on the screens the start example's commands do not reach
	// (a control inside a list row), and the steps they share.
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

		// The queries the stand-in received whose request is of this name and kind ("get" or "set").
		internal static XElement[] Requests(JobRun run, XName name, string type) => run.Server.Received.Where(s => s.IsQuery).Select(s => (XQuery)s)
			.Where(q => q.RequestOrResponse?.Name == name && ((XElement)q).Attribute("type")?.Value == type).Select(q => q.RequestOrResponse).ToArray();

		// The position of the list row that shows this text.
		internal static int RowOf(JobRun run, string rowText)
		{
			var position = -1;
			OnMain(run, () => position = ListRow(run, rowText).Position);
			return position;
		}

		// The list on the screen with a row that shows this text, and the row's position (on the main looper).
		static (Android.Widget.ListView List, int Position) ListRow(JobRun run, string rowText)
		{
			var content = (Android.Views.View)typeof(Activity).GetField("contentView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(run.App.FrontActivity);
			var list = Views(content).OfType<Android.Widget.ListView>().First(l => Enumerable.Range(0, l.Adapter.Count).Any(i => RowHas(l, i, rowText)));
			return (list, Enumerable.Range(0, list.Adapter.Count).First(i => RowHas(list, i, rowText)));
		}

		// Runs a user's touch on the main looper, as Android delivers it, and waits until the app is idle.
		internal static void OnMain(JobRun run, Action action)
		{
			Exception failure = null;
			var done = new System.Threading.ManualResetEventSlim();
			new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					failure = e;
				}
				finally
				{
					done.Set();
				}
			});
			done.Wait();
			run.App.WaitUntilIdle(TimeSpan.FromSeconds(5));
			Assert.Null(failure);
		}

		// A tap on a view of the list row that shows this text, as a finger on the row's own control.
		internal static void TapInRow(JobRun run, string rowText, int viewId)
		{
			OnMain(run, () =>
			{
				var (list, position) = ListRow(run, rowText);
				list.Adapter.GetView(position, null, list).FindViewById(viewId).PerformClick();
			});
		}

		static bool RowHas(Android.Widget.ListView list, int position, string text) =>
			Views(list.Adapter.GetView(position, null, list)).OfType<Android.Widget.TextView>().Any(t => t.Text == text);

		// The views under the root, the root first, as the start example walks them.
		static IEnumerable<Android.Views.View> Views(Android.Views.View root)
		{
			yield return root;
			if (root is Android.Views.ViewGroup group)
			{
				var children = (List<Android.Views.View>)typeof(Android.Views.ViewGroup).GetField("children", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(group);
				foreach (var view in children.ToArray().SelectMany(Views))
				{
					yield return view;
				}
			}
		}
	}
}
