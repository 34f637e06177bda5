/*
 * Shows a dialog that the user cannot dismiss themselves and keeps it in step with a
 * blocking-operation view model: a message, a cancel button, and either a percentage progress bar
 * or only a small activity spinner. Bind wires each view-model property through a UIHelper.
 * ShouldDisplay drives Show and Hide, and every other property goes to one of three update
 * methods. The dialog's child views are looked up only when its show listener fires, so updates
 * that arrive earlier hit the null guards and are skipped. OnDialogShown then applies the whole
 * current state in one pass.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using SolteLio.Annotations;
using SolteLio.Applications.Common;
using SolteLio.Data;
using SolteLio.UI;
using Java.Lang;
using Android.Widget;
using Exception = System.Exception;

namespace SafeTrans.UI.SignIn
{
    public class BlockingOperationDialog
    {
        private readonly IBindingObject _bindingObject;
        private readonly Context _context;
        private Android.Widget.Button? _buttonView;
        private AlertDialog? _dialog;
        private Android.Widget.ProgressBar? _horizontalProgressBar;
        private TextView? _messageView;
        private Android.Widget.ProgressBar? _smallProgressBar;

        public BlockingOperationDialog([NotNull] Context context, [NotNull] IBindingObject bindingObject)
        {
            _bindingObject = bindingObject;
            _context = context;
        }

        /// <summary>
        /// The UIHelper is handed back as the IDisposable for all seven bindings, so the caller
        /// owns their lifetime.
        /// </summary>
        public IDisposable Bind(IBlockingOperationViewModel viewModel)
        {
            var helper = new UIHelper(_bindingObject);

            // Repeated true values are harmless because Show returns early while a dialog already
            // exists.
            helper.Bind(viewModel, x => nameof(x.ShouldDisplay), x => x.ShouldDisplay, x =>
            {
                if (x) Show(viewModel);
                else Hide();
            });

            helper.Bind(viewModel, x => nameof(x.DescriptionLabelText), x => x.DescriptionLabelText, x => UpdateMessage(viewModel));
            helper.Bind(viewModel, x => nameof(x.IsCancelButtonEnabled), x => x.IsCancelButtonEnabled, x => UpdateButton(viewModel));
            helper.Bind(viewModel, x => nameof(x.ShouldDisplayCancelButton), x => x.ShouldDisplayCancelButton, x => UpdateButton(viewModel));
            helper.Bind(viewModel, x => nameof(x.ProgressBarPercentage), x => x.ProgressBarPercentage, x => UpdateProgress(viewModel));
            helper.Bind(viewModel, x => nameof(x.ShouldDisplayActivityAnimation), x => x.ShouldDisplayActivityAnimation, x => UpdateProgress(viewModel));
            helper.Bind(viewModel, x => nameof(x.ShouldDisplayProgressBar), x => x.ShouldDisplayProgressBar, x => UpdateProgress(viewModel));

            return helper;
        }

        public void Hide()
        {
            // References are dropped after dismissing so later updates fall into the null guards
            // until the next Show builds new views.
            _dialog?.Dismiss();

            _messageView = null;
            _horizontalProgressBar = null;
            _smallProgressBar = null;
            _dialog = null;
        }

        public void Show(IBlockingOperationViewModel viewModel)
        {
            // Guard against stacking a second dialog when ShouldDisplay is raised again.
            if (_dialog != null) return;

            var builder = new AlertDialog.Builder(new Android.Views.ContextThemeWrapper(_context, Resource.Style.RegisterBlockingProgressDialogTheme));
            builder.SetView(Resource.Layout.blocking_operation_view);
            // The positive button acts as the cancel button; OnDialogShown later fetches it as
            // _buttonView.
            builder.SetPositiveButton(_context.GetString(Resource.String.CancelButtonText), (s, e) =>
            {
                // The flag is read again at click time, so a press is ignored if the view model
                // disabled cancelling before the button view was updated.
                if (viewModel.IsCancelButtonEnabled)
                    viewModel.OnCancelButtonPressed();
            });

            _dialog = builder.Create();
            // Views inside the custom layout and the dialog button can only be fetched once the
            // dialog is showing, so that lookup is deferred to this listener.
            _dialog.SetOnShowListener(new OnShowListener(this, viewModel));
            // Neither touching outside nor the back key can close the dialog, which keeps the
            // operation blocking.
            _dialog.SetCanceledOnTouchOutside(false);
            _dialog.SetCancelable(false);
            _dialog.Show();
        }

        private void UpdateButton(IBlockingOperationViewModel viewModel)
        {
            if (_buttonView == null) return;

            // Gone hides the button and also removes its space from the layout.
            _buttonView.Visibility = viewModel.ShouldDisplayCancelButton ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            _buttonView.Enabled = viewModel.IsCancelButtonEnabled;
        }

        private void UpdateMessage(IBlockingOperationViewModel viewModel)
        {
            if (_messageView == null) return;

            _messageView.Text = viewModel.DescriptionLabelText;
        }

        private void UpdateProgress(IBlockingOperationViewModel viewModel)
        {
            // Both bars must exist; before the show callback or after Hide, nothing is updated.
            if (_horizontalProgressBar == null || _smallProgressBar == null) return;

            // ShouldDisplayProgressBar wins over ShouldDisplayActivityAnimation; for example, with
            // both true and a percentage of 40, the bar shows 40 and the spinner stays visible
            // too.
            if (viewModel.ShouldDisplayProgressBar)
            {
                _horizontalProgressBar.Progress = viewModel.ProgressBarPercentage;
                _horizontalProgressBar.Visibility = Android.Views.ViewStates.Visible;
                _smallProgressBar.Visibility = Android.Views.ViewStates.Visible;
            }
            else if (viewModel.ShouldDisplayActivityAnimation)
            {
                _smallProgressBar.Visibility = Android.Views.ViewStates.Visible;
                _horizontalProgressBar.Visibility = Android.Views.ViewStates.Gone;
            }
            else
            {
                _smallProgressBar.Visibility = Android.Views.ViewStates.Gone;
                _horizontalProgressBar.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so Android can call it as a native show listener; it
        /// forwards the callback to the owning dialog.
        /// </summary>
        private class OnShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
        {
            private readonly BlockingOperationDialog _dialog;
            private readonly IBlockingOperationViewModel _viewModel;

            public OnShowListener([NotNull] BlockingOperationDialog dialog, [NotNull] IBlockingOperationViewModel viewModel)
            {
                _dialog = dialog;
                _viewModel = viewModel;
            }

            /// <summary>
            /// Used by the runtime when it wraps an existing Java instance; the fields stay unset
            /// in that case.
            /// </summary>
            [UsedImplicitly]
            public OnShowListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

            public void OnShow(IDialogInterface dialog)
            {
                // Covers the case of the handle constructor above, where no view model was ever
                // assigned.
                if (_viewModel == null!) return;

                _dialog.OnDialogShown(_viewModel);
            }
        }

        private void OnDialogShown(IBlockingOperationViewModel viewModel)
        {
            // The dialog may have been hidden between Show and this callback.
            if (_dialog == null) return;
            _messageView = _dialog.FindViewById<TextView>(Resource.Id.lblProgress);
            _horizontalProgressBar = _dialog.FindViewById<Android.Widget.ProgressBar>(Resource.Id.progressBar);
            _smallProgressBar = _dialog.FindViewById<Android.Widget.ProgressBar>(Resource.Id.animationProgressBar);
            // The positive button is the cancel button created in Show.
            _buttonView = _dialog.GetButton((int)DialogButtonType.Positive);
            UpdateMessage(viewModel);
            UpdateButton(viewModel);
            UpdateProgress(viewModel);
        }
    }
}
