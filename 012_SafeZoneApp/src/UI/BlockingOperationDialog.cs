/*
 * A modal progress dialog that follows an IBlockingOperationViewModel. Bind subscribes to the view
 * model's properties: ShouldDisplay opens or closes the dialog, and the other properties refresh
 * the message, the cancel button and the progress bars. The view references stay null until the
 * dialog's show callback looks them up, so every Update method does nothing before the dialog is
 * shown and again after Hide. Once shown, OnDialogShown applies the view model's current state, so
 * changes made before the views existed are not lost. The caller owns the returned helper.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SolteLio.Annotations;
using SolteLio.Applications.Common;
using SolteLio.Data;
using SolteLio.UI;

namespace SafeZoneApp.UI
{
  public class BlockingOperationDialog
  {
    private readonly IBindingObject _bindingObject;
    private readonly Context _context;
    /// <summary>
    /// Unlike the other view fields, this one is not cleared by Hide.
    /// </summary>
    private Button _buttonView;

    private AlertDialog _dialog;
    private TextView _messageView;
    private ProgressBar _horizontalProgressBar;
    private ProgressBar _smallProgressBar;

    public BlockingOperationDialog( [NotNull] Context context, [NotNull] IBindingObject bindingObject )
    {
      _bindingObject = bindingObject;
      _context = context;
    }

    public IDisposable Bind( IBlockingOperationViewModel viewModel )
    {
      var helper = new UIHelper( _bindingObject );
      // The three progress-related properties all route to UpdateProgress because that method
      // reads all of them together to pick a single visibility state.
      helper.Bind( viewModel, x => nameof( x.ShouldDisplay ), x => x.ShouldDisplay,x => { if (x) Show( viewModel ); else Hide(); } );
      helper.Bind( viewModel, x=> nameof( x.DescriptionLabelText ), x=> x.DescriptionLabelText, x=> UpdateMessage( viewModel ) );
      helper.Bind( viewModel, x => nameof( x.IsCancelButtonEnabled ), x => x.IsCancelButtonEnabled, x => UpdateButton( viewModel ) );
      helper.Bind( viewModel, x => nameof( x.ShouldDisplayCancelButton ), x => x.ShouldDisplayCancelButton, x => UpdateButton( viewModel ) );
      helper.Bind( viewModel, x=> nameof( x.ProgressBarPercentage ), x=> x.ProgressBarPercentage, x=> UpdateProgress( viewModel ) );
      helper.Bind( viewModel, x => nameof( x.ShouldDisplayActivityAnimation ), x => x.ShouldDisplayActivityAnimation, x => UpdateProgress( viewModel ) );
      helper.Bind( viewModel, x => nameof( x.ShouldDisplayProgressBar ), x => x.ShouldDisplayProgressBar, x => UpdateProgress( viewModel ) );
      return helper;
    }

    public void Hide()
    {
      _dialog?.Dismiss();

      // With these references cleared, later property changes fall into the early returns until
      // the next show.
      _messageView = null;
      _horizontalProgressBar = null;
      _smallProgressBar = null;
      _dialog = null;
    }

    private void OnDialogShown( IBlockingOperationViewModel viewModel )
    {
      // The dialog may already have been hidden by the time the show callback runs.
      if (_dialog == null)
        return;
      // These lookups are deferred to the show callback because the custom layout's views and the
      // positive button are not available before the dialog is shown.
      _messageView = _dialog.FindViewById<TextView>( Resource.Id.descriptionLabel );
      _horizontalProgressBar = _dialog.FindViewById<ProgressBar>( Resource.Id.horizontalProgressBar );
      _smallProgressBar = _dialog.FindViewById<ProgressBar>( Resource.Id.smallProgressBar );
      _buttonView = _dialog.GetButton( (int) DialogButtonType.Positive );

      UpdateMessage( viewModel );
      UpdateButton( viewModel );
      UpdateProgress( viewModel );
    }

    public void Show( IBlockingOperationViewModel viewModel )
    {
      //Dialog is already showing.
      if (_dialog != null)
        return;

      //Dialog
      AlertDialog.Builder builder = new AlertDialog.Builder( new ContextThemeWrapper( _context, Resource.Style.AppPopupDialogTheme ) );
      builder.SetView( Resource.Layout.blockingOperationDialog );
      // The button's label is the cancel string. The enabled flag is checked again on click, so a
      // click that arrives after the view model disables cancelling is ignored.
      builder.SetPositiveButton( _context.GetString( Resource.String.cancel ), ( _, __ ) =>
      {
        if (viewModel.IsCancelButtonEnabled)
          viewModel.OnCancelButtonPressed();
      } );
      _dialog = builder.Create();

      //Initialize views for new dialog
      _dialog.SetOnShowListener( new OnShowListener( this, viewModel ) );

      //No need to touch outside
      _dialog.SetCanceledOnTouchOutside( false );
      // The dialog cannot be closed with the back key or by tapping outside it, so it stays open
      // until ShouldDisplay turns false or the button is pressed.
      _dialog.SetCancelable( false );

      //Finally, show dialog
      _dialog.Show();
    }

    private void UpdateButton( IBlockingOperationViewModel viewModel )
    {
      if (_buttonView == null)
        return;

      _buttonView.Visibility = viewModel.ShouldDisplayCancelButton ? ViewStates.Visible : ViewStates.Gone;
      _buttonView.Enabled = viewModel.IsCancelButtonEnabled;
    }

    private void UpdateMessage( IBlockingOperationViewModel viewModel )
    {
      if (_messageView == null)
        return;

      _messageView.Text = viewModel.DescriptionLabelText;
    }

    private void UpdateProgress( IBlockingOperationViewModel viewModel )
    {
      if (_horizontalProgressBar == null || _smallProgressBar == null )
        return;

      // ShouldDisplayProgressBar takes precedence. For example, with it true and
      // ProgressBarPercentage 40, the horizontal bar shows 40 and the small spinner is visible
      // too, whatever ShouldDisplayActivityAnimation is.
      if (viewModel.ShouldDisplayProgressBar)
      {
        _horizontalProgressBar.Progress = viewModel.ProgressBarPercentage;
        _horizontalProgressBar.Visibility = ViewStates.Visible;
        _smallProgressBar.Visibility = ViewStates.Visible;
      }
      else if (viewModel.ShouldDisplayActivityAnimation)
      {
        _smallProgressBar.Visibility = ViewStates.Visible;
        _horizontalProgressBar.Visibility = ViewStates.Gone;
      }
      else
      {
        _smallProgressBar.Visibility = ViewStates.Gone;
        _horizontalProgressBar.Visibility = ViewStates.Gone;
      }
    }

    /// <summary>
    /// The listener derives from Java.Lang.Object because Android calls it as a Java object.
    /// </summary>
    private class OnShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
    {
      private readonly BlockingOperationDialog _dialog;
      private readonly IBlockingOperationViewModel _viewModel;

      public OnShowListener( [NotNull] BlockingOperationDialog dialog, [NotNull] IBlockingOperationViewModel viewModel )
      {
        _dialog = dialog;
        _viewModel = viewModel;
      }

      /// <summary>
      /// This constructor is used when the runtime recreates the wrapper from a Java handle. Its
      /// fields are then null, which is why OnShow checks for a view model.
      /// </summary>
      [UsedImplicitly]
      public OnShowListener( IntPtr handle, JniHandleOwnership transfer ) : base( handle, transfer )
      {
      }

      public void OnShow( IDialogInterface dialog )
      {
        if (_viewModel == null)
          return;

        _dialog.OnDialogShown( _viewModel );
      }
    }
  }
}
