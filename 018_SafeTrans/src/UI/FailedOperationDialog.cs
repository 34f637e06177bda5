/*
 * Shows or hides an alert dialog whenever the view model's ShouldDisplay value changes. Bind
 * returns the binding helper, and disposing it ends the subscription. Show builds the dialog from
 * the view model's title, message and button text, and Hide dismisses it.
 */
using System;

using SolteLio;
using SolteLio.Applications.Common;
using SolteLio.Data;
using SolteLio.UI;

using Android.App;
using Android.Content;
using Android.Views;

namespace SafeTrans.UI
{
	public class FailedOperationDialog
	{
		public FailedOperationDialog([NotNull] Context context, [NotNull] IBindingObject bindingObject)
		{
			_bindingObject = bindingObject;
			_context = context;
		}

		public IDisposable Bind(IFailedOperationViewModel viewModel)
		{
			var helper = new UIHelper(_bindingObject);
			helper
				.Bind(viewModel, x => nameof(x.ShouldDisplay), x => x.ShouldDisplay, x =>
				{
					if (x)
					{
						Show(viewModel);
						return;
					}

					Hide();
				});
			return helper;
		}

		void Hide()
		{
			// The null-conditional makes Hide harmless when no dialog is showing. Clearing the
			// field lets a later Show start fresh.
			_failedDialog?.Dismiss();
			_failedDialog = null;
		}

		void Show(IFailedOperationViewModel viewModel)
		{
			var builder = new AlertDialog.Builder(new ContextThemeWrapper(_context, Resource.Style.AppCompat_Dialog_Alert_ExpiredOperationDialog));
			builder.SetTitle(viewModel.TitleText);
			builder.SetMessage(viewModel.MessageText);
			// The positive button only reports the press to the view model, which decides whether
			// ShouldDisplay goes false.
			builder.SetPositiveButton(viewModel.ButtonText, (o, e) => { viewModel.OnButtonPressed(); });

			_failedDialog = builder.Show();
		}

		AlertDialog _failedDialog;

		readonly IBindingObject _bindingObject;

		readonly Context _context;
	}
}
