/*
 * Drives a BlockingOperationDialog only through its bound view model: values set before
 * ShouldDisplay turns true appear when it shows, later changes reach its views directly, the
 * positive button cancels the token, and clearing ShouldDisplay dismisses it.
 */
namespace SafeTrans.Tests.UI.SignIn
{
	using System.Linq;
	using Android.App;
	using Android.Content;
	using Android.Views;
	using Android.Widget;
	using SafeTrans.UI.SignIn;
	using SolteLio.Applications.Common;
	using SolteLio.Data;
	using Xunit;

	public class BlockingOperationDialogTests
	{
		private sealed class Screen : IBindingObject
		{
			public bool IsAlive => true;
		}

		[Fact]
		public void StateSetBeforeTheDialogShowsIsAppliedAndCancelStopsTheOperation()
		{
			var viewModel = new BlockingOperationViewModel();
			var blockingDialog = new BlockingOperationDialog(new ContextWrapper(), new Screen());
			using var binding = blockingDialog.Bind(viewModel);

			viewModel.DescriptionLabelText = "Signing in";
			viewModel.ShouldDisplayProgressBar = true;
			viewModel.ProgressBarPercentage = 25;
			viewModel.ShouldDisplayCancelButton = true;
			// ShouldDisplay is set last, so every value above is already in place when the dialog
			// opens.
			viewModel.ShouldDisplay = true;

			// The newest AlertDialog showing is taken as the one the binding opened.
			var dialog = Dialog.Showing.OfType<AlertDialog>().Last();
			Assert.Equal("Signing in", dialog.FindViewById<TextView>(Resource.Id.lblProgress).Text);
			var progressBar = dialog.FindViewById<ProgressBar>(Resource.Id.progressBar);
			Assert.Equal(25, progressBar.Progress);
			Assert.Equal(ViewStates.Visible, progressBar.Visibility);

			// Changes after showing reach the views directly.
			viewModel.ShouldDisplayProgressBar = false;
			Assert.Equal(ViewStates.Gone, progressBar.Visibility);
			Assert.Equal(ViewStates.Gone, dialog.FindViewById<ProgressBar>(Resource.Id.animationProgressBar).Visibility);

			// The positive button serves as cancel; clicking it cancels the view model's token and
			// disables the button.
			var cancelButton = dialog.GetButton((int)DialogButtonType.Positive);
			Assert.True(cancelButton.Enabled);
			cancelButton.PerformClick();

			Assert.True(viewModel.CancellationToken.IsCancellationRequested);
			Assert.False(cancelButton.Enabled);

			viewModel.ShouldDisplay = false;
			Assert.DoesNotContain(dialog, Dialog.Showing);
		}
	}
}
