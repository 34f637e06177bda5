/*
 * Renders a SolteLioWebViewPage whose URL cannot be reached for its content type and checks that
 * the page still loads that URL with JavaScript enabled and the activity indicator stopped.
 */
namespace SolteLio.Tests.Applications.Maui
{
	using System;
	using System.Threading.Tasks;
	using Android.Content;
	using Microsoft.Maui.Controls;
	using SolteLio.Applications.Maui.WebView;
	using Xunit;

	public class AndroidSolteLioWebViewRendererTests
	{
		[Fact]
		public async Task APageWhoseTypeCannotBeLookedUpIsLoadedAsItIsAndTheSpinnerStops()
		{
			// Nothing listens on port 1: the content-type lookup fails, and the page is loaded directly.
			var page = new SolteLioWebViewPage("EULA", "http://localhost:1/eula");
			var finished = new TaskCompletionSource<PageLoadFinishedEventArgs>();
			// TrySetResult keeps a second PageLoadFinished from throwing.
			page.WebView.PageLoadFinished += (_, e) => finished.TrySetResult(e);

			var renderer = new AndroidSolteLioWebViewRenderer(new ContextWrapper());
			renderer.SetElement(page.WebView);
			// The 30 s limit fails the test instead of hanging if the load never finishes.
			var loaded = await finished.Task.WaitAsync(TimeSpan.FromSeconds(30));

			Assert.Equal("EULA", page.Title);
			Assert.Equal(new Uri("http://localhost:1/eula"), loaded.Url);
			Assert.Equal("http://localhost:1/eula", renderer.Control.Url);
			Assert.True(renderer.Control.Settings.JavaScriptEnabled);
			Assert.False(page.FindByName<ActivityIndicator>("_activityIndicator").IsRunning);
		}
	}
}
