/*
 * Checks that once the cancel button has cancelled one operation, the next Start hands out a token
 * that is not cancelled.
 */
namespace SolteLio.Tests.Applications
{
	using SolteLio.Applications.Forms;
	using Xamarin.Forms;
	using Xunit;

	public class CancellableTests
	{
		[Fact]
		public void AnOperationStartedAfterACancelIsNotCancelled()
		{
			Device.PlatformServices = TestSupport.F<Xamarin.Forms.Internals.IPlatformServices>(("GetAssemblies", _ => new System.Reflection.Assembly[0]));
			using var cancellable = new Cancellable();
			// The cancel button is found by its place in the layout: the third child of the grid,
			// then the third child of that stack.
			var cancelButton = (Button)((StackLayout)((Grid)cancellable.ContentWrapper).Children[2]).Children[2];
			cancellable.Start("Sending");
			cancelButton.SendClicked();
			Assert.True(cancellable.CancellationToken.IsCancellationRequested);

			cancellable.Start("Sending again");
			Assert.False(cancellable.CancellationToken.IsCancellationRequested);
		}
	}
}
